  /*
   * Runs SQL statements and returns the results as a DataTable, number, string or boolean, and
   * maps card types to the column names shown for them. The typed getters read through
   * OfflineStaticTools when both AllowOfflineGetData and OfflineStaticTools.EnableForRead hold,
   * and otherwise call the Online* methods, which in turn call OnlineGetObject. OnlineGetTable
   * fills a table from the shared Statics.DataConnection. It retries after a successful
   * ResetConnection, and it shares a pending-retry flag through GetPendingRetry and
   * SetPendingRetry so that later calls return null once an error has been shown. FindKey builds a
   * WHERE clause with FindKeyCondition and returns the key only when exactly one row matches.
   */
  using Dalratra.Classes.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Linq;
using System.Net.Sockets;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using ComponentFactory.Krypton.Toolkit;
using System.Threading;
using System.Data.Odbc;
using System.ComponentModel;
using System.Text;
using Excel= Microsoft.Office.Interop.Excel;
using Agent = MEYER.SupremaBiomini.Agent;
using System.CodeDom.Compiler;
using System.Web.Security;
using System.Web;
namespace Dalratra.Classes
{
    public partial class Functions
    {

        #region " GLOBAL FUNCTIONS "

        public static DataTable OnlineGetTable(string Stmnt)
        {
            // The adapter is built once, outside the loop, so each retry runs the same statement
            // on the same shared connection.
            SqlDataAdapter Comm = new SqlDataAdapter(Stmnt, Statics.DataConnection);
            // CommandTimeout is in seconds, so 6000 allows up to 100 minutes per attempt.
            Comm.SelectCommand.CommandTimeout = 6000;
            System.Data.DataTable Dt = new DataTable();
            // The loop repeats only through the continue after a successful ResetConnection. Every
            // other path returns or throws.
            while (true)
            {
                try
                {
                    Comm.Fill(Dt);
                }
                catch (Exception ex)
                {
                    // If an earlier failure set the pending flag, this returns null at once and
                    // shows no further error.
                    if (GetPendingRetry()) return null;
                    string ExMsg = ex.Message;
                    if (ExMsg != null)
                    {
                        // A message containing "I/O" returns the table as it stands, which may be
                        // empty, and shows nothing.
                        if (ExMsg.Contains("I/O"))
                            return Dt;
                        // On a cancelled operation, a fixed message box is shown and the table is
                        // still returned, so the caller gets a non-null result.
                        if (ExMsg.Contains("operation was canceled"))
                        {
                            MsgBox("اتصال به سرور برقرار نیست" + "\n" + "لطفا مجددا سعی کنید");
                            return Dt;
                        }
                    }
                    // Only a closed or broken connection leads to a reset and retry. If the reset
                    // fails, the caught exception is thrown to the caller.
                    if (Statics.DataConnection.State != ConnectionState.Open)
                    {
                        if (DatabaseVoids.ResetConnection())
                        {
                            // Before retrying, an error is shown only when the message contains
                            // this particular text. All other errors retry without showing
                            // anything.
                            if (ex.Message.Contains("نوع استفاده"))
                                DatabaseVoids.ShowError(ex, Stmnt);
                            continue;
                        }
                        else
                            throw ex;
                    }
                    // When the connection is open but the statement itself fails, the flag is set
                    // and null is returned. Callers must therefore handle both null and an empty
                    // table.
                    SetPendingRetry(true);
                    DatabaseVoids.ShowError(ex, Stmnt);
                    return null;
                }
                return Dt;
            }
        }

        /// <summary>
        /// Returns true only when the number is exactly 1. Values such as 2 or -1 give false,
        /// unlike the ValueIfNull overload, which treats any value above 0 as true.
        /// </summary>
        public static bool GetBoolean(string Statement, DataAccessingType vtp)
        {
            if (GetNumber(Statement, vtp) == 1)
                return true;
            else
                return false;
        }

        public static bool IsNumber(object mOb)
        {
            // Boxed double, int, byte and float count as numbers directly. Other types, such as
            // decimal or long, go through the string check below.
            if (mOb is Double | mOb is int | mOb is byte | mOb is float)
                return true;
            return IsNumber(CString(mOb));
        }

        /// <summary>
        /// Removes spaces, then accepts digits and '-' in any position and at most one '.'. For
        /// example, "1 2.5" becomes "12.5" and gives true, "1.2.3" gives false at the second dot,
        /// "--5" gives true, and "" gives true because the loop never runs.
        /// </summary>
        public static bool IsNumber(string Tx)
        {
			Tx = Tx.Replace(" ","");
            // ret records whether a dot may still appear; the first dot sets it to false.
            bool ret = true;
            for (int i = 0; i <= Tx.Length - 1; i++)
            {
                var c = Tx.Mid(i, 1);
                // A null from Mid counts as not a number.
                if (c == null) return false;
				switch(c)
				{
					case "0":
					case "1":
					case "2":
					case "3":
					case "4":
					case "5":
					case "6":
					case "7":
					case "8":
					case "9":
					case "-":
					{
						break;
					}
					case ".":
					{
						if(ret)
							ret = false;
                        else
                            return false;
                        break;
					}
					default:
					{
						return false;
					}
				}
            }
            return true;
        }
        /// <summary>
        /// An empty result (as judged by NoText) gives ValueIfNull. A bool is returned as it is, a
        /// numeric value is true when above 0, and anything else goes through EnCoding.Val and then
        /// CBoolean.
        /// </summary>
        public static bool GetBoolean(string Statement, bool ValueIfNull, DataAccessingType vtp)
        {
            var mob = GetObject(Statement, vtp);
            if (NoText(mob)) return ValueIfNull;
            if (mob is bool)
                return (bool)mob;

            if (IsNumber(mob))
                return CNumber(mob) > 0;
            return CBoolean(EnCoding.Val(mob));
        }

        /// <summary>
        /// The timeout is used only on the online path; the offline GetNumber does not receive it.
        /// </summary>
        public static double GetNumber(string SQLStatement, int Timeout, DataAccessingType vTp)
        {
            if (AllowOfflineGetData(vTp) && OfflineStaticTools.EnableForRead)
                return OfflineStaticTools.GetNumber(SQLStatement);
            else
                return OnlineGetNumber(SQLStatement, Timeout);
        }
        public static double OnlineGetNumber(string SQLStatement, int Timeout)
        {
            object Tx = OnlineGetObject(SQLStatement, Timeout);
            if (Tx != null)
            {
                try
                {
                    return Convert.ToDouble(Tx);
                }
                catch
                {
                    return EnCoding.Val(Convert.ToString(Tx));
                }
            }
            else
                return 0;
        }
        public static double GetNumber(string SQLStatement, DataAccessingType vTp)
        {
            if (AllowOfflineGetData(vTp) && OfflineStaticTools.EnableForRead)
                return OfflineStaticTools.GetNumber(SQLStatement);
            else
                return OnlineGetNumber(SQLStatement);
        }
        public static double OnlineGetNumber(string SQLStatement)
        {
            object Tx = OnlineGetObject(SQLStatement, -1);
            if (Tx != null)
            {
                try
                {
                    return CNumber(Tx);
                }
                catch (Exception)
                {
                    return EnCoding.Val(Convert.ToString(Tx));
                }
            }
            else
                return 0;
        }
        public static string GetString(string SQLStatement, DataAccessingType vtp)
        {
			// -1 is the same default timeout that OnlineGetNumber(string) passes.
			return GetString(SQLStatement, -1, vtp);
		}
        public static string GetString(string SQLStatement, int Timeout, DataAccessingType vtp)
        {
            if (AllowOfflineGetData(vtp) && OfflineStaticTools.EnableForRead)
                return OfflineStaticTools.GetString(SQLStatement);
            else
                return OnlineGetString(SQLStatement, Timeout);
        }

        /// <summary>
        /// A null result becomes "". Convert.ToString also turns DBNull.Value into "", so a NULL
        /// column value reads as empty too.
        /// </summary>
        public static string OnlineGetString(string SQLStatement, int TmOut)
        {
            object Tx = OnlineGetObject(SQLStatement, TmOut);
            if (Tx != null)
                return Convert.ToString(Tx);
            else
                return "";
        }
        /// <summary>
        /// For example, FindKey("AccCode", "Accounts", "AccName,AccCode", "Cash") runs SELECT
        /// AccCode FROM Accounts WHERE ( AccName = N'Cash' OR AccCode = N'Cash' ).
        /// </summary>
        public static string FindKey(string IDField, string SearchSource, string InFields, string TextToFind)
        {
            return FindKey("SELECT " + IDField + " FROM " + SearchSource + " WHERE " + FindKeyCondition(TextToFind, InFields));
        }

        /// <summary>
        /// Zero matching rows or several matching rows both give "", as does an empty statement.
        /// Only the first column of the single row is returned.
        /// </summary>
        public static string FindKey(string Statement)
        {
            if (Statement.Length > 0)
            {
                DataTable Tbl = GetTable(Statement);
                if (Tbl.Rows.Count == 1)
                    return Convert.ToString(Tbl.Rows[0][0]);
            }
            return "";
        }
        /// <summary>
        /// Joins one equality test per comma-separated field with OR. Single quotes in the text are
        /// doubled, so it's becomes it''s inside the N'...' literal. Field names are not trimmed,
        /// so "A, B" keeps the leading space before B. Empty text gives "".
        /// </summary>
        public static string FindKeyCondition(string Txt, string Flds)
        {
            string S = string.Empty;
            if (Txt.Length > 0)
            {
                var Strings = Flds.Split(new char[] { ',' });
                for (int i = 0; i <= Strings.Length - 1; i++)
                {
                    if (i > 0)
                        S += " OR ";
                    S += Strings[i] + " = N'" + Txt.Replace("'", "''") + "'";
                }
                if (S.Length > 0)
                    return " ( " + S + " ) ";
                else
                    return "";
            }
            else
                return "";
        }

        /// <summary>
        /// Reads from the named database through GetObject. A null result becomes "".
        /// </summary>
        public static string GetString(string SQLStatement, string DBName)
        {

            object Tx = GetObject(SQLStatement, DBName);
            if (Tx != null)
                return Convert.ToString(Tx);
            else
                return "";
        }
        #endregion
        /// <summary>
        /// Only AgentsCards adds extra columns, the telephone and mobile fields. Every other type
        /// gets an empty list.
        /// </summary>
        public static List<string> ExtraShowFieldsForFindControl(ICardType Tp)
        {
            var ret = new List<string>();
            switch (Tp)
            {
                case ICardType.AgentsCards:
                    {
                        ret.Add("AgentTel");
                        ret.Add("AgentMob");
                        break;
                    }
            }
            return ret;
        }

        /// <summary>
        /// Value1 holds the name column and Value2 the code column for each card type, and Value3
        /// is never set here. Types not listed return default(ThreeStringsValues) unchanged.
        /// </summary>
        public static ThreeStringsValues GetFormToGrid(ICardType Tp)
        {
            ThreeStringsValues ret = default(ThreeStringsValues);
            switch (Tp)
            {
                case ICardType.Stores:
                    {
                        ret.Value1 = "StoreName";
                        ret.Value2 = "StoreCode";
                        break;
                    }
                case ICardType.Category:
                    {
                        ret.Value1 = "CatName";
                        ret.Value2 = "CatCode";
                        break;
                    }
                case ICardType.MainAccounts:
                case ICardType.NormalAccounts:
                case ICardType.AllAccounts:
                    {
                        ret.Value1 = "AccName";
                        ret.Value2 = "AccCode";
                        break;
                    }
                case ICardType.AgentsCards:
                    {
                        ret.Value1 = "AgentName";
                        ret.Value2 = "AgentCode";
                        break;
                    }
                case ICardType.CostCenters:
                case ICardType.CostCentersNormal:
                case ICardType.CostCentersAllWithMain:
                    {
                        ret.Value1 = "CcName";
                        ret.Value2 = "CcCode";
                        break;
                    }
                case ICardType.Projects:
                case ICardType.ProjectsNormal:
                case ICardType.ProjectsAllWithMain:
                    {
                        ret.Value1 = "PrName";
                        ret.Value2 = "PrCode";
                        break;
                    }
                case ICardType.Branches:
                case ICardType.BranchesNormal:
                case ICardType.BranchesAllWithMain:
                    {
                        ret.Value1 = "BranchName";
                        ret.Value2 = "BranchCode";
                        break;
                    }
                // Items pair ItemsSimpleName with ItemFooshSell rather than with a code column.
                case ICardType.Items:
                    {
                        ret.Value1 = "ItemsSimpleName";
                        ret.Value2 = "ItemFooshSell";
                        break;
                    }
                case ICardType.ArchiveCards:
                    {
                        ret.Value1 = "AbFName";
                        ret.Value2 = "AbFno";
                        break;
                    }
                case ICardType.ItemsGroups:
                    {
                        ret.Value1 = "GpName";
                        ret.Value2 = "GpCode";
                        break;
                    }
                // The bill, stock-transfer and bond types all share GpCode as their second value,
                // and only their first column differs.
                case ICardType.EntryBills:
                case ICardType.AllBills:
                case ICardType.StockTransfer:
                    {
                        ret.Value1 = "FFBStoreDude";
                        ret.Value2 = "GpCode";
                        break;
                    }
                case ICardType.EntryBonds:
                    {
                        ret.Value1 = "BREmName";
                        ret.Value2 = "GpCode";
                        break;
                    }
                case ICardType.Users:
                    {
                        ret.Value1 = "UName";
                        ret.Value2 = "UCode";
                        break;
                    }
            }
            return ret;
        }
    }
}
