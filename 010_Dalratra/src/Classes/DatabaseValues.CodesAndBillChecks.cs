/*
 * Generates the next code for card records and wraps single database lookups and commands used
 * when posting bills. The type-based NewCode overload dispatches to one of seven table-specific
 * generators. Each generator calls the five-argument NewCode to derive a code from the last stored
 * one; when that returns empty under a non-empty key, it builds a code from a value looked up for
 * the key plus the increment. The single-string NewCode overload increments trailing digits
 * without touching the database. The remaining methods pass ids and keys through SqlText into
 * query or command text, and return the lookup value or the integer from ExcuteThis.
 */
using System;
using System.Data;
using System.Linq;
using Dalratra.Forms;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        #region Functions
        /// <summary>
        /// Create new code for card type
        /// </summary>
        /// <param Name="Tp">card type</param>
        /// <param Name="MainID">main id</param>
        /// <param Name="ForAdd">number to add</param>
        public static string NewCode(ICardType Tp, string MainID, int ForAdd)
        {
            // Several enum members share one generator, so the plain, AllWithMain and Normal
            // variants of stores, cost centers, projects and branches produce codes the same way.
            switch (Tp)
            {
                case ICardType.Items:
                    return NewProductCode(MainID, ForAdd);
                case ICardType.Stores: case ICardType.StoresAllWithMain: case ICardType.StoresNormal:
                    return NewStoreCode(MainID, ForAdd);
                case ICardType.CostCenters: case ICardType.CostCentersAllWithMain: case ICardType.CostCentersNormal:
                    return NewCostCenter(MainID, ForAdd);
                case ICardType.Projects: case ICardType.ProjectsAllWithMain: case ICardType.ProjectsNormal:
                    return NewProjectCode(MainID, ForAdd);
                case ICardType.Branches: case ICardType.BranchesAllWithMain: case ICardType.BranchesNormal:
                    return NewBranchCode(MainID, ForAdd);
                case ICardType.ItemsGroups: 
                    return NewGroupCode(MainID, ForAdd);
                case ICardType.AllAccounts: case ICardType.NormalAccounts:
                    return NewAccountCode(MainID, ForAdd);
            }
            // Any card type not listed above, including ones added to ICardType later, gets an
            // empty code instead of an exception.
            return "";
        }
        /// <summary>
        /// يكون الكود المدخل لحقل الكود المفرد والغير مربوط بحقل اخر
        /// </summary>
        public static string NewCode(string Od)
        {
            // Collects the run of digits at the end of Od, scanning backwards until the first
            // non-digit; for "AB009" this gives "009" and leaves "AB" as the prefix.
            string LastNumber = "";
            for (int i = Od.Len() - 1; i >= 0; i--)
            {
                char Ch = Od[i];
                if (Ch < '0' || Ch > '9') break;
                LastNumber = Ch + LastNumber;
            }
            string front = Od.Substring(0, Od.Len() - LastNumber.Len());
            string Last;
            // Adds one to the numeric value of the trailing digits; for "009" this gives 10,
            // rendered as "10".
            Last = (EnCoding.Val(LastNumber) + 1).ToString(); ;
            while (Last.Len() < LastNumber.Len()) Last = '0' + Last;
            front = front + Last;
            return front;
        }
        /// <summary>
        /// يرجع رقم جديد من خلال جدول ومفتاح رئيسى
        /// </summary>
        /// <param Name="CodeFld">حقل الكود</param>
        /// <param Name="MainFld">الحقل الرئيسى</param>
        /// <param Name="MainKy">قيمة المفتاح الرئيسى</param>
        /// <param Name="TblName">اسم الجدول</param>
        /// <param Name="WithAdd">قيمة الاضافة</param>
        public static string NewCode(string CodeFld, string MainFld, string MainKy, string TblName, int WithAdd)
        {
            // With a key, the escaped MainKy is wrapped between two fragments so the lookup is
            // limited to that key. Without one, a different fixed fragment is used. The same
            // fragment is inserted twice into the query below.
            string OrderByy = MainKy.Len() > 0 ? Resources2.ResourceLookup.GetString2(18708) + SqlText(MainKy) + Resources2.ResourceLookup.GetString2(1378) : Resources2.ResourceLookup.GetString2(1485532);
            // LastCode is the single value returned by a lookup assembled from CodeFld, TblName
            // and MainFld. These three are concatenated as given, without SqlText, so callers must
            // supply them.
            string LastCode = TextConverter.ToUpperText(TextConverter.ToUpperText(string.Concat(new string[] { Resources2.ResourceLookup.GetString2(19404), CodeFld, Resources2.ResourceLookup.GetString2(205892), TblName, Resources2.ResourceLookup.GetString2(1485552), CodeFld, Resources2.ResourceLookup.GetString2(1485578), CodeFld, Resources2.ResourceLookup.GetString2(1485618), TblName, Resources2.ResourceLookup.GetString2(18716), MainFld, OrderByy, Resources2.ResourceLookup.GetString2(1190988), MainFld, OrderByy }).GetString(), TextConverter.ToStringCall), TextConverter.DefaultPrefix);
            // No stored code for this table and key yields an empty string, which the
            // table-specific generators treat as the signal to use their fallback lookup.
            if (LastCode.Len() == 0) return "";
            string returnVal;
            int LastNumLen;
            // WithAdd is added after converting the whole stored code with EnCoding.Val, then
            // formatted with a resource format string.
            double double_DD = EnCoding.Val(LastCode) + WithAdd;
            returnVal = double_DD.ToString(Resources2.ResourceLookup.GetString2(10162));
            LastNumLen = returnVal.Len();
            // When the new number is one character longer than LastCode, the length is reduced by
            // one. For LastCode "99" and a formatted value of "100", this keeps LastNumLen at 2,
            // the prefix becomes LastCode.Substring(0, 0), and the result is "100".
            if (LastNumLen > LastCode.Len()) LastNumLen--;
            // Replaces the rightmost LastNumLen characters of LastCode with the new number. For
            // LastCode "A0099" and formatted value "100", LastNumLen is 3 and the result is "A0" +
            // "100" = "A0100".
            return LastCode.Substring(0, LastCode.Len() - LastNumLen) + returnVal;
        }
        /// <summary>
        /// ارجاع رقم جديد من جدول الاصناف
        /// </summary>
        /// <param Name="MainKy">قيمة الرقم الاصلى</param>
        /// <param Name="WithAdd">قيمة الاضافة</param>
        public static string NewProductCode(string MainKy, int WithAdd)
        {
            string returnVal = NewCode(Resources2.ResourceLookup.GetString2(49420), Resources2.ResourceLookup.GetString2(173672), MainKy, Resources2.ResourceLookup.GetString2(174516), WithAdd);
            // The fallback only applies under a non-empty key. It appends WithAdd, formatted with
            // its own resource format, to a value looked up for MainKy. With an empty key, an
            // empty result is returned as is.
            if (returnVal.Len() == 0 && MainKy.Len() > 0)
                returnVal = (Resources2.ResourceLookup.GetString2(1485636) + SqlText(MainKy) + Resources2.ResourceLookup.GetString2(1378)).GetString() + WithAdd.ToString(Resources2.ResourceLookup.GetString2(3008));
            return returnVal;
        }
        /// <summary>
        /// ارجاع رقم جديد من جدول المخازن
        /// </summary>
        /// <param Name="MainKy">: الرقم الاصلي</param>
        /// <param Name="WithAdd">قيمة الاضافة</param>
        public static string NewStoreCode(string MainKy, int WithAdd)
        {
            // Same two-step pattern as NewProductCode, with store-specific field and table names.
            // The fallback formats WithAdd with a different resource format string than the
            // product, cost center, project, branch and account generators.
            string returnVal = NewCode(Resources2.ResourceLookup.GetString2(49420), Resources2.ResourceLookup.GetString2(183210), MainKy, Resources2.ResourceLookup.GetString2(183194), WithAdd);
            if (returnVal.Len() == 0 && MainKy.Len() > 0)
                returnVal = (Resources2.ResourceLookup.GetString2(419844) + SqlText(MainKy) + Resources2.ResourceLookup.GetString2(1378)).GetString() + WithAdd.ToString(Resources2.ResourceLookup.GetString2(45252));
            return returnVal;
        }
        /// <summary>
        /// ارجاع رقم جديد لمراكز التكلفة
        /// </summary>
        /// <param Name="MainKy">المفتاح الرئيسى</param>
        /// <param Name="WithAdd">الزيادة</param>
        public static string NewCostCenter(string MainKy, int WithAdd)
        {
            // Same two-step pattern, with cost-center field, table and fallback lookup text.
            string returnVal = NewCode(Resources2.ResourceLookup.GetString2(49420), Resources2.ResourceLookup.GetString2(182198), MainKy, Resources2.ResourceLookup.GetString2(182182), WithAdd);
            if (returnVal.Len() == 0 && MainKy.Len() > 0)
                returnVal = (Resources2.ResourceLookup.GetString2(1485730) + SqlText(MainKy) + Resources2.ResourceLookup.GetString2(1378)).GetString() + WithAdd.ToString(Resources2.ResourceLookup.GetString2(3008));
            return returnVal;
        }
        /// <summary>
        /// ارجاع رقم جديد لرقم المشروع
        /// </summary>
        /// <param Name="MainKy">الرقم الرئيسى</param>
        /// <param Name="WithAdd">الاضافة</param>
        public static string NewProjectCode(string MainKy, int WithAdd)
        {
            // Same two-step pattern, with project field, table and fallback lookup text.
            string returnVal = NewCode(Resources2.ResourceLookup.GetString2(49420), Resources2.ResourceLookup.GetString2(182932), MainKy, Resources2.ResourceLookup.GetString2(182916), WithAdd);
            if (returnVal.Len() == 0 && MainKy.Len() > 0)
                returnVal = (Resources2.ResourceLookup.GetString2(1485824) + SqlText(MainKy) + Resources2.ResourceLookup.GetString2(1378)).GetString() + WithAdd.ToString(Resources2.ResourceLookup.GetString2(3008));
            return returnVal;
        }
        /// <summary>
        /// ارجاع رقم جديد لجدول الفروع
        /// </summary>
        /// <param Name="MainKy">المفتاح الاصلى</param>
        /// <param Name="WithAdd">الزيادة فيه</param>
        public static string NewBranchCode(string MainKy, int WithAdd)
        {
            // Same two-step pattern, with branch field, table and fallback lookup text.
            string returnVal = NewCode(Resources2.ResourceLookup.GetString2(49420), Resources2.ResourceLookup.GetString2(183076), MainKy, Resources2.ResourceLookup.GetString2(183060), WithAdd);
            if (returnVal.Len() == 0 && MainKy.Len() > 0)
                returnVal = (Resources2.ResourceLookup.GetString2(1485918) + SqlText(MainKy) + Resources2.ResourceLookup.GetString2(1378)).GetString() + WithAdd.ToString(Resources2.ResourceLookup.GetString2(3008));
            return returnVal;
        }
        /// <summary>
        /// ارجاع رقم جديد لمجموعات الاصناف
        /// </summary>
        /// <param Name="MainKy">المفتاح الاصلى</param>
        /// <param Name="WithAdd">قيمة الاضافة</param>
        public static string NewGroupCode(string MainKy, int WithAdd)
        {
            // Uses the same fallback lookup text as NewProductCode, with the WithAdd format used
            // by NewStoreCode.
            string returnVal = NewCode(Resources2.ResourceLookup.GetString2(49420), Resources2.ResourceLookup.GetString2(13880), MainKy, Resources2.ResourceLookup.GetString2(58686), WithAdd);
            if (returnVal.Len() == 0 && MainKy.Len() > 0)
                returnVal = (Resources2.ResourceLookup.GetString2(1485636) + SqlText(MainKy) + Resources2.ResourceLookup.GetString2(1378)).GetString() + WithAdd.ToString(Resources2.ResourceLookup.GetString2(45252));
            return returnVal;
        }
        /// <summary>
        /// Take new account code from maner account id
        /// </summary>
        public static string NewAccountCode(string MainKy, int WithAdd)
        {
            // Same two-step pattern, with account field, table and fallback lookup text.
            string returnVal = NewCode(Resources2.ResourceLookup.GetString2(49420), Resources2.ResourceLookup.GetString2(180074), MainKy, Resources2.ResourceLookup.GetString2(180058), WithAdd);
            if (returnVal.Len() == 0 && MainKy.Len() > 0)
                returnVal = (Resources2.ResourceLookup.GetString2(1486012) + SqlText(MainKy) + Resources2.ResourceLookup.GetString2(1378)).GetString() + WithAdd.ToString(Resources2.ResourceLookup.GetString2(3008));
            return returnVal;
        }
        // ارجاع الحساب الختامى للحساب
        public static string AccountClosingAccount(string ACID)
        {
            // Single-value lookup keyed by the escaped account id.
            return (Resources2.ResourceLookup.GetString2(1486106) + SqlText(ACID) + Resources2.ResourceLookup.GetString2(1378)).GetString();
        }
        // ارجاع العملة الافتراضية للحساب
        public static string AccountCurrency(string ACID)
        {
            // Builds exactly the same lookup text as AccountDefaultCurrency, so both return the
            // same value for a given ACID.
            return (Resources2.ResourceLookup.GetString2(1486212) + SqlText(ACID) + Resources2.ResourceLookup.GetString2(1378)).GetString();
        }
        /// <summary>
        /// ارجاع مركز التكلفة الافتراضى للحساب
        /// </summary>
        public static string AccountDefaultCostCenter(string ACID)
        {
            return (Resources2.ResourceLookup.GetString2(204688) + SqlText(ACID) + Resources2.ResourceLookup.GetString2(1378)).GetString();
        }
        /// <summary>
        /// ارجاع العملة الافتراضية للمندوب
        /// </summary>
        public static string AgentDefaultCurrency(string AgID)
        {
            // An empty agent id returns an empty string without querying.
            if (AgID.NoText()) return "";
            return (Resources2.ResourceLookup.GetString2(1486320) + SqlText(AgID) + Resources2.ResourceLookup.GetString2(1378)).GetString();
        }
        /// <summary>
        /// ارجاع العملة الافتراضية للحساب
        /// </summary>
        public static string AccountDefaultCurrency(string ACID)
        {
            return (Resources2.ResourceLookup.GetString2(1486212) + SqlText(ACID) + Resources2.ResourceLookup.GetString2(1378)).GetString();
        }

        /// <summary>
        /// انشاء سند محول او سند اخر من سند مراجعة
        /// </summary>
        public static int CheckTransfareBill(string BillID, string ContraBTp, bool AllInNumber)
        {
            // AllInNumber is sent as 0 or 1 through Convert.ToByte, and the method returns the
            // integer result of ExcuteThis.
            return Functions.ExcuteThis(string.Concat(new string[] { Resources2.ResourceLookup.GetString2(1486428), SqlText(BillID), Resources2.ResourceLookup.GetString2(3056), SqlText(ContraBTp), Resources2.ResourceLookup.GetString2(4984), Convert.ToByte(AllInNumber).ToString() }));
        }

        /// <summary>
        /// نسخ امتصاص بضاعة
        /// </summary>
        public static int CopyItems(string FromBill)
        {
            string NName = Resources2.ResourceLookup.GetString2(1486466);
            // The message entry's two flags decide below whether the preliminary command runs
            // silently, runs after a yes/no prompt, or is skipped.
            StringAndTowBool NStr = DatabaseProperties.ProgramMessages[NName];
            // The preliminary step is considered only when the count-style lookup for FromBill
            // returns more than 1.
            if ((Resources2.ResourceLookup.GetString2(1486546) + SqlText(FromBill) + Resources2.ResourceLookup.GetString2(2094)).GetNumber() > 1)
            {
                // Because && binds tighter than ||, the command runs when Bool1 is false and Bool2
                // is true (silently), or when Bool1 is true and the user answers yes. Bool1 and
                // Bool2 both false skips it.
                if (!NStr.Bool1 && NStr.Bool2 || NStr.Bool1 && Functions.BooleanMessegeYesNo(NName)) Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1486588) + SqlText(FromBill) + Resources2.ResourceLookup.GetString2(1486626));
            }
            // The main copy command runs whether or not the preliminary step ran. Its two trailing
            // arguments are resource terms passed through Translator.Term.
            return Functions.ExcuteThis(string.Concat(new string[] { Resources2.ResourceLookup.GetString2(1486712), SqlText(FromBill), Resources2.ResourceLookup.GetString2(3056), Translator.Term(Resources2.ResourceLookup.GetString2(34644)), Resources2.ResourceLookup.GetString2(3056), Translator.Term(Resources2.ResourceLookup.GetString2(519146)), Resources2.ResourceLookup.GetString2(1378) }));
        }

        // ترحيل سند جرد
        public static int CheckInventoryBill(string BillID, bool ForceBill1, bool ForceBill2)
        {
            // Both force flags are sent as 0 or 1. This is the only call here that passes a second
            // argument, 600, to ExcuteThis.
            return Functions.ExcuteThis(string.Concat(new object[] { Resources2.ResourceLookup.GetString2(1486750), SqlText(BillID), Resources2.ResourceLookup.GetString2(4984), Convert.ToByte(ForceBill1), Resources2.ResourceLookup.GetString2(5004), Convert.ToByte(ForceBill2) }), 600);
        }

        // ترحيل سند نقاط بيع
        public static int CheckPOSPost(string POSID, string BillTp, bool UseDefalueAccounts)
        {
            // A BillTp longer than five characters is quoted and escaped into the command.
            // Anything shorter, including empty, is replaced by a fixed fragment.
            // UseDefalueAccounts is sent as 0 or 1.
            return Functions.ExcuteThis(string.Concat(new object[] { Resources2.ResourceLookup.GetString2(1486788), SqlText(POSID), Resources2.ResourceLookup.GetString2(4984),
                BillTp.Len() > 5 ? Resources2.ResourceLookup.GetString2(1378) + SqlText(BillTp) + Resources2.ResourceLookup.GetString2(1378) : Resources2.ResourceLookup.GetString2(4992),
                Resources2.ResourceLookup.GetString2(5004), Convert.ToByte(UseDefalueAccounts) }));
        }

        // ترحيل فواتير نقاط البيع
        public static int CheckPOSEntries()
        {
            // Takes no caller input; the command text holds only fixed fragments and two terms
            // from ProgramLanguage.Term.
            return Functions.ExcuteThis(string.Concat(new string[] { Resources2.ResourceLookup.GetString2(1486818), ProgramLanguage.Term(Resources2.ResourceLookup.GetString2(34644)), Resources2.ResourceLookup.GetString2(4972), ProgramLanguage.Term(Resources2.ResourceLookup.GetString2(519146)), Resources2.ResourceLookup.GetString2(1488672) }));
        }

        // ارجاع تنشيط نظام النقاط للفاتورة
        public static bool BillUsePointsSystem(string BillType)
        {
            // Equivalent to calling the two-argument overload with no id, so only BillType is
            // used.
            return BillUsePointsSystem(BillType, "");
        }

        // ارجاع تنشيط نظام النقاط للفاتورة
        public static bool BillUsePointsSystem(string BillType, string ByID)
        {
            // When no bill type is given but an id is, the type is first looked up from that id.
            if (BillType.NoText() && !ByID.NoText()) BillType = (Resources2.ResourceLookup.GetString2(167504) + SqlText(ByID) + Resources2.ResourceLookup.GetString2(1378)).GetString();
            // Without a type from either source, the points system is reported as inactive and no
            // further lookup runs.
            if(BillType.NoText()) return false;
            return (Resources2.ResourceLookup.GetString2(1488826) + SqlText(BillType) + Resources2.ResourceLookup.GetString2(1378)).GetBoolean();
        }

        //  ترحيل سند
        public static int CheckBillType(string BillType)
        {
            // Returns the integer result of running the command built from the escaped bill type.
            return Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1488934) + SqlText(BillType) + Resources2.ResourceLookup.GetString2(1378));
        }

        /// <summary>
        /// Runs a command for an already deleted bill id and returns ExcuteThis's result.
        /// </summary>
        public static int CheckAfterDeleteBill(string BillID)
        {
            return Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1488972) + SqlText(BillID) + Resources2.ResourceLookup.GetString2(1378));
        }

        /// <summary>
        /// Forwards to the five-argument CheckBill, always passing true as its second argument.
        /// </summary>
        public static int CheckBill(string BillID, bool ActivePointsSystem, bool AsUpdate, double BillDate)
        {
            return DatabaseValues.CheckBill(BillID, true, ActivePointsSystem, AsUpdate, BillDate);
        }


        /// <summary>
        /// الساب دالة للعميل والمندوب لانك اعتبرت في الدالة ان اي شيء غير 1 هو حساب
        /// </summary>
        /// <param Name="Agnt">رقم المندوب</param>
        public static int CheckTaxForAgent(string Agnt)
        {
            // Agents are passed to CheckTaxCode with 1.
            return DatabaseValues.CheckTaxCode(Agnt, 1);
        }

        /// <summary>
        /// Accounts are passed to CheckTaxCode with 0.
        /// </summary>
        public static int CheckTaxForAccount(string Acc)
        {
            return DatabaseValues.CheckTaxCode(Acc, 0);
        }

        // doubles single quotes in values placed in SQL text
        private static string SqlText(string Value)
        {
            // Null is returned unchanged, and each single quote is doubled, so a'b becomes a''b
            // and stays one literal when placed inside quotes.
            return Value == null ? null : Value.Replace("'", "''");
        }


        #endregion
    }
}
