/*
 * Reads per-group permission values, group lists and administration records from the database,
 * mostly by building SQL text and passing it to Functions.GetNumber, GetTable or GetTBReader.
 * SecurityLevel and UserGroupList filter on the current group or a caller-given level, while
 * GetAdministrationData and InsertAdministrationData move the A1_Programs_Data and A3_Calculations
 * tables out of and into the database as a named DataSet. GroupOperations and
 * LanguageExceptionsTypes are built on first access and then reused, so later callers share one
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using Dalratra.Classes.Database;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        public static int SecurityLevel(SearchControlType Tp)
        {
            // An admin group gets 5 for every type without a query, the same value returned when
            // the type has no case below.
            if (IsAdminGroup) return 5;
            switch (Tp)
            {
                case SearchControlType.ArchiveCards:
                    // Each case reads one column of the Groups row whose Typ equals
                    // Statics.CurrentGroup and casts the number to int; for example, Branches
                    // reads the Company column.
                    return (int)Functions.GetNumber("SELECT ArchiveCardsSec From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.Accounts:
                    return (int)Functions.GetNumber("SELECT AccountsSec From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.Agents:
                    return (int)Functions.GetNumber("SELECT AgentsSec From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.Items:
                    return (int)Functions.GetNumber("SELECT ItemsSec From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.Groups:
                    return (int)Functions.GetNumber("SELECT Groups From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.ClosingAccounts:
                    return (int)Functions.GetNumber("SELECT ClosingAccounts From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.Stors:
                    return (int)Functions.GetNumber("SELECT Stor From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.Currencies:
                    return (int)Functions.GetNumber("SELECT Currency From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.CostCenters:
                    return (int)Functions.GetNumber("SELECT CostCenter From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.Projects:
                    return (int)Functions.GetNumber("SELECT Projects From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
                case SearchControlType.Branches:
                    return (int)Functions.GetNumber("SELECT Company From Groups WHERE Typ=" + Statics.CurrentGroup, DataAccessingType.ScalarValue);
            }
            // Types with no case here, such as any not listed above, fall through to 5.
            return 5;
        }
        public static DataTable UserGroupAccounts(int Lvl, string MainID)
        {
            // Uses function number 21 with the default QryNum of 1, so it queries Groups_Groups1.
            return UserGroupList(21, Lvl, MainID);
        }
        public static DataTable UserGroupList(int FunNumber, int Lvl, string MainID, int QryNum = 1)
        {
            // QryNum is appended to the view name, so QryNum 2 reads Groups_Groups2. With MainID
            // "12" and Lvl 3, it returns groups of level 3 or lower under main group 12, deepest
            // level first, then by GroupID. MainID is inserted without quotes, so it must be
            // numeric text.
            if (MainID != null) return Functions.GetTable("SELECT GroupLevel,GroupID FROM Groups_Groups" + QryNum.ToString() + " WHERE FunctionNumber=" + FunNumber.ToString() + " AND GroupLevel<=" + Lvl.ToString() + " AND MainGroupID=" + MainID + " AND Groups_Groups" + QryNum.ToString() + ".GroupID IS NOT NULL ORDER BY GroupLevel DESC,Groups_Groups" + QryNum.ToString() + ".GroupID", DataAccessingType.DataSetFill);
            // A null MainID drops the main-group filter and returns matching groups from every
            // main group.
            return Functions.GetTable("SELECT GroupLevel,GroupID FROM Groups_Groups" + QryNum.ToString() + " WHERE FunctionNumber=" + FunNumber.ToString() + " AND GroupLevel<=" + Lvl.ToString() + " AND Groups_Groups" + QryNum.ToString() + ".GroupID IS NOT NULL ORDER BY GroupLevel DESC,Groups_Groups" + QryNum.ToString() + ".GroupID", DataAccessingType.DataSetFill);
        }

        public static GroupStaticOperations GroupOperations
        {
            get
            {
                // Created on the first read and reused for every later read.
                if (groupOperations == null) groupOperations = new GroupStaticOperations();
                return groupOperations;
            }
        }

        /// <summary>
        /// GD is appended directly after Group_Distination, so it must carry the operator and
        /// value, for example "=4". The tables are renamed so InsertAdministrationData can find
        /// them by name in an imported DataSet.
        /// </summary>
        public static DataSet GetAdministrationData(string GD ="")
        {
            DataSet rs = new DataSet();
            DataTable dt = Functions.GetTable("SELECT * FROM A1_Programs_Data WHERE Group_Distination" + GD + " ORDER BY DataType,DataName", DataAccessingType.DataTableClone);
            dt.TableName = "A1_Programs_Data";
            rs.Tables.Add(dt);
            DataTable dt2 = Functions.GetTable("SELECT * FROM A3_Calculations WHERE Group_Distination" + GD + " ORDER BY CustomerName,Type,ID_Number", DataAccessingType.DataTableClone);
            dt2.TableName = "A3_Calculations";
            rs.Tables.Add(dt2);
            return rs;
        }

        public static string InsertAdministrationData(string GD, string Lc)
        {
            // With no path in Lc the DataSet comes from ImportFromXml; otherwise it is read from
            // the XML file at Lc.
            DataSet rs = (Functions.NoText(Lc)) ?
                Functions.ImportFromXml() :
                Functions.ReadXMLFile(Lc);
            if (rs == null || rs.Tables.Count == 0) return "";
            // Both tables must be present and A1_Programs_Data needs at least one row; otherwise
            // message "69" is shown and an empty string is returned.
            if (rs.Tables.IndexOf("A1_Programs_Data") < 0 || rs.Tables.IndexOf("A3_Calculations") < 0 || rs.Tables["A1_Programs_Data"].Rows.Count < 1)
            {
                Functions.MsgBox("69");
                return "";
            }
            bool boolNewDist = false;
            if (!Functions.NoText(GD))
            {
                // GD is used here as a condition fragment. If any A1_Programs_Data row already
                // matches it, the imported A1 table is dropped, and only the calculations are
                // inserted, unchanged.
                if (Functions.GetNumber("SELECT MAX(Group_Distination) AS ID FROM A1_Programs_Data WHERE Group_Distination" + GD, DataAccessingType.DataSetFill) > 0)
                {
                    rs.Tables.Remove("A1_Programs_Data");
                    boolNewDist = true;
                }
            }else GD = Functions.GetStaticGroupDestination();
            if (!boolNewDist)
            {
                // Only the first A1_Programs_Data row gets the destination, while every
                // A3_Calculations row gets it.
                rs.Tables["A1_Programs_Data"].Rows[0]["Group_Distination"] = GD;
                for (int i = 0; i < rs.Tables["A3_Calculations"].Rows.Count; i++)rs.Tables["A3_Calculations"].Rows[i]["Group_Distination"]=GD;
            }
            // Inserts whichever tables remain in the DataSet, then returns GD so the caller knows
            // the destination used.
            DatabaseVoids.InsertIntoDataBase(rs);
            return GD;
        }

        public static DataTable GetPaymentTypes()
        {
            return GetPaymentTypes("");
        }

        public static DataTable GetPaymentTypes(string Cndt)
        {
            // Callers pass a bare condition; the AND is added here only when the text is
            // non-empty.
            if (Cndt.Length > 0) Cndt = " AND " + Cndt;
            // Kind and ID are constant columns, and each '*' literal sits before a translated
            // column name. Rows come from joining program data of DataType 17 to Account_Codes on
            // ID_Number = Account_Number.
            return Functions.GetTable("SELECT '0' AS Kind,-1 AS ID,'*'," + ProgramLanguage.Term("Type Name") + ",'*'," + ProgramLanguage.Term("نوع الدفع") + ",'*'," + ProgramLanguage.Term("حساب الخصم") + ",'*'," + ProgramLanguage.Term("حساب تحصيل") + ",'*'," + ProgramLanguage.Term("DataName_") +
                " FROM A1_Programs_Data, Account_Codes WHERE DataType=17 AND Data_Not_Exist AND [ID_Type]>=0 AND [A1_Programs_Data].ID_Number=[Account_Number]" + Cndt, DataAccessingType.DirectRead);
        }

        public static ICardType DesignedFormType(string Frm)
        {
            // The Assigned_Data number of the record whose ID_Number is Frm is cast directly to
            // the ICardType enum.
            return (ICardType)Functions.GetNumber("SELECT Assigned_Data FROM A1_Programs_Data WHERE ID_Number=" + Frm, DataAccessingType.DataTableFill);
        }

        public static bool AllowColumnForEdit(string Fw, string Src)
        {
            string ws = Fw.Trim();
            if (ws == null) return true;
            // A field containing Forign_To_Line is never editable.
            if (ws.Contains(UserGroups.Forign_To_Line)) return false;
            // The three collection markers block editing only when the source text contains
            // "TLs.D"; any other field is editable.
            if (ws.Contains(UserGroups.Coll_Forign_From_Line) || ws.Contains(UserGroups.Coll_Forign_To_Line) || ws.Contains(UserGroups.Coll_Receipt_Exchange)) if (Src.Trim().Contains("TLs.D")) return false;
            return true;
        }

        public static List<TowStringsValue> GetTableFieldsForParametrs(ICardType Tp)
        {
            List<TowStringsValue> Rtt=new List<TowStringsValue>();
            // ICardType.None yields a single generic parameter entry instead of table columns.
            if(Tp==ICardType.None)Rtt.Add(new TowStringsValue("TLs.Param_Txt", ProgramLanguage.Term("حقل مستطير عام")));
            else
            {
                string Src = GetCardSourceTable(Tp);
                if (!Functions.NoText(Src))
                {
                    TBReader tr = Functions.GetTBReader("SELECT Column_Name,Data_Type FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME ='" + Src + "'", DataAccessingType.DataTableRead);
                    while (tr.Read())
                    {
                        // Each column of the card's source table becomes a pair, so a column
                        // Amount gives ("Param_Amount", "Amount"). If there is no source table
                        // name, the list stays empty.
                        Rtt.Add(new TowStringsValue("Param_" + tr.GetString(0), tr.GetString(0)));
                    }
                }
            }
            return Rtt;
        }

        public static List<IntAndString> CardTypes()
        {
            // Same as calling CardTypes(false).
            return CardTypes(false);
        }
        public static List<TowStringsAndInt> LanguageExceptionsTypes
        {
            get
            {
                // The three entries are built on the first read only; later reads return the same
                // list, so changes made by a caller persist.
                if (languageExceptionList == null)
                {
                    languageExceptionList = new List<TowStringsAndInt>();
                    languageExceptionList.Add(new TowStringsAndInt("عقود البيع المشتركة", "CollectionSalesContracts", 7));
                    languageExceptionList.Add(new TowStringsAndInt("تصرف مشترك", "CollectionProcessing", 10));
                    languageExceptionList.Add(new TowStringsAndInt("عروض وفواتير نسب الطلبيات الشخصية", "OrdersUserCommissionAndINV", 34));
                }
                return languageExceptionList;
            }
        }
        public static List<TowStringsValue> GetLanguageExceptionsSources()
        {
            // A new list is built on each call, keeping the first two values of each exception
            // entry and dropping its number.
            List<TowStringsValue> Rtt = new List<TowStringsValue>();
            foreach (TowStringsAndInt Tm in LanguageExceptionsTypes)
            {
                Rtt.Add(new TowStringsValue(Tm.Value1, Tm.Value2));
            }
            return Rtt;
        }
    }
}
