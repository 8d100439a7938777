/*
 * Builds accounting entries and checks for bills, bonds and manufacturing operations. Each method
 * composes command text from resource fragments, the given ID and sometimes flags or translated
 * terms, then runs it through Functions.ExcuteThis or reads a value back with GetString, GetNumber
 * or GetTBReader. CheckBill has two routes: when DatabaseProperties.ExportDataMissions is set, it
 * chains all steps into one string and queues it with AddExternalExecuteJob; otherwise it runs
 * each step at once. Several methods share one merge rule, driven by the "DlvrBldg80" entry in
 * DatabaseProperties.ProgramMessages. Overloads without a force flag pass false.
 */
using System;
using System.Data;
using Dalratra.Forms;
using Dalratra.Properties;
using Dalratra.Classes;

namespace Dalratra.Classes
{
    /// <summary>
    /// This class contains all methods and values needed for calling database on accounting program.
    /// </summary>
    public static partial class DatabaseValues
    {
        #region بناء قيود الفواتير القيمة المضافة
        /// <summary>
        /// دالة الفحص الضريبي
        /// </summary>
        public static int CheckTaxCode(string ID, int Tp)
        {
            // Tp is formatted with a format string taken from the resources, and the count
            // reported by ExcuteThis is returned unchanged.
            return Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1489010) + ID + Resources2.ResourceLookup.GetString2(4984) + Tp.ToString(Resources2.ResourceLookup.GetString2(10162)));
        }
        /// <summary>
        /// هذه الدالة تسمح ببناء قيود معتمدة للفواتير وفي حال توفر تكامل بين البرامج قيم بناء قيود وضمان تماثل لاتجاهات الحسابات و الأرصدة
        /// </summary>
        public static int CheckBill(string BillID, bool MrgDblct, bool ActivePointsSystem, bool AsUpdate, double BillDate)
        {
            // Same as the full overload, with ForceBuildEntry set to false.
            return CheckBill(BillID, MrgDblct, false, ActivePointsSystem, AsUpdate, BillDate);
        }
        /// <summary>
        /// Returns 1 when the work is queued for later execution. Otherwise it returns the count
        /// from the main build step, which is the third step run directly.
        /// </summary>
        public static int CheckBill(string BillID, bool MrgDblct, bool ForceBuildEntry, bool ActivePointsSystem, bool AsUpdate, double BillDate)
        {
            // The -1 start value is overwritten on the direct route and never returned on the
            // queued route.
            int InstID = -1;
            // The flag becomes the digit 1 or 0 at the end of the build command, so true puts "1"
            // into the text.
            byte FrcBld = 0;
            if (ForceBuildEntry) FrcBld = 1;
            // Queued route: nothing runs here. The caller gets 1 whatever happens when the job
            // later runs.
            if (DatabaseProperties.ExportDataMissions)
            {
                // BillID appears three times, followed by the translated sale-bill and bill-number
                // type terms and the force digit.
                string SqlExp = Resources2.ResourceLookup.GetString2(1489048) + BillID + Resources2.ResourceLookup.GetString2(1489078) + BillID + Resources2.ResourceLookup.GetString2(1489114) + BillID + Resources2.ResourceLookup.GetString2(4972) + Translator.Term("SaleBilTyp") + Resources2.ResourceLookup.GetString2(4972) + Translator.Term("BillInfamyNumberTyp") + Resources2.ResourceLookup.GetString2(4984) + FrcBld;
                // A merge fragment is added only if Bool1 or Bool2 of the message entry is set and
                // the count query returns at least 2. With Bool1 set, the user is asked first.
                // With only Bool2 set, it is added without a prompt. For example, Bool1 false,
                // Bool2 true and a count of 3 adds it silently, while a count of 1 skips it.
                if (MrgDblct)
                {
                    string PrM = "DlvrBldg80";
                    var PrMsg = DatabaseProperties.ProgramMessages[PrM];
                    if ((PrMsg.Bool1 || PrMsg.Bool2) && Functions.GetNumber(Resources2.ResourceLookup.GetString2(1486546) + BillID + Resources2.ResourceLookup.GetString2(2094), DataAccessingType.FromExecutionThread) >= 2)
                        if (!PrMsg.Bool1 || Functions.BooleanMessegeYesNo(PrM))
                            SqlExp += Resources2.ResourceLookup.GetString2(1489150) + BillID + Resources2.ResourceLookup.GetString2(1486626);
                }
                // Added after any merge fragment, so the merge part comes first in the chained
                // text.
                SqlExp += Resources2.ResourceLookup.GetString2(1489192) + BillID + Resources2.ResourceLookup.GetString2(1378);
                // The points-system fragment is added only when ActivePointsSystem is true.
                if (ActivePointsSystem) SqlExp += Resources2.ResourceLookup.GetString2(1489234) + BillID + Resources2.ResourceLookup.GetString2(1378);
                // The first argument is its own text built around BillID and is passed alongside
                // the chained command.
                Functions.AddExternalExecuteJob(Resources2.ResourceLookup.GetString2(1489276) + BillID + Resources2.ResourceLookup.GetString2(2094), SqlExp);
                return 1;
            }
            else
            {
                // The direct route runs its steps in this order. Only the third step's count is
                // kept as the result.
                Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1489048) + BillID + Resources2.ResourceLookup.GetString2(1378));
                Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1489612) + BillID + Resources2.ResourceLookup.GetString2(1378));
                // This is the same build command as the queued route's, with 600 passed as a
                // second argument to ExcuteThis.
                InstID = Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1489642) + BillID + Resources2.ResourceLookup.GetString2(4972) + Translator.Term("SaleBilTyp") + Resources2.ResourceLookup.GetString2(4972) + Translator.Term("BillInfamyNumberTyp") + Resources2.ResourceLookup.GetString2(4984) + FrcBld, 600);
                // Uses the same merge rule as the queued route, but runs the merge step
                // immediately, with a different leading fragment.
                if (MrgDblct)
                {
                    string PrM = "DlvrBldg80";
                    var PrMsg = DatabaseProperties.ProgramMessages[PrM];
                    if ((PrMsg.Bool1 || PrMsg.Bool2) && Functions.GetNumber(Resources2.ResourceLookup.GetString2(1486546) + BillID + Resources2.ResourceLookup.GetString2(2094), DataAccessingType.FromExecutionThread) >= 2)
                        if (!PrMsg.Bool1 || Functions.BooleanMessegeYesNo(PrM))
                            Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1486588) + BillID + Resources2.ResourceLookup.GetString2(1486626));
                }
                Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1489672) + BillID + Resources2.ResourceLookup.GetString2(1378));
                // The points step runs only when ActivePointsSystem is true.
                if (ActivePointsSystem) Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1489710) + BillID + Resources2.ResourceLookup.GetString2(1378));
                // This read is made from the main thread, unlike the other reads here. If a row
                // comes back and Inf2 has text, CheckMsg receives BillID, Inf2 and whether P1 is
                // above zero.
                TBReader TT = Functions.GetTBReader(Resources2.ResourceLookup.GetString2(1489748) + BillID + Resources2.ResourceLookup.GetString2(1489988), DataAccessingType.FromMainThread);
                if (TT.Read())
                    if (!Functions.NoText(TT["Inf2"]))
                        Forms.InheritsXtra.RelatedClasses.DataEntryMethods.CheckMsg(BillID, TT.GetString("Inf2"), TT.GetInt("P1") > 0);
                // When automatic cost recalculation is on, a message row goes into
                // SystemMsg_Infmy. It carries the database file name with one fragment replaced by
                // another, and the translated RecalculateCostPrice term.
                if (DatabaseProperties.AutoRecalculateCostPrice)
                {
                    Functions.InsertValues(162, "SystemMsg_Infmy", Resources2.ResourceLookup.GetString2(4964) + DatabaseProperties.FileName.Replace(Resources2.ResourceLookup.GetString2(1378), Resources2.ResourceLookup.GetString2(8178)) + Resources2.ResourceLookup.GetString2(317000) + ProgramLanguage.Term("RecalculateCostPrice") + Resources2.ResourceLookup.GetString2(1490094));
                }
                return InstID;
            }
        }
        /// <summary>
        /// هذه الدالة تقوم ببناء قيود لدفعات وتسديدات العملاء على مستوى نقاط البيع والدفع الخارجية وتربط بالمحاسبة الخاصة بالبرنامج
        /// </summary>
        public static string CheckPOSBill(string BillID, TBReader Pmnts)
        {
            // Runs a step for the bill, then reads back one string built from the same BillID.
            Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1490136) + BillID + Resources2.ResourceLookup.GetString2(1378));
            return Functions.GetString(Resources2.ResourceLookup.GetString2(1490174) + BillID + Resources2.ResourceLookup.GetString2(1490436), DataAccessingType.FromExecutionThread);
        }
        /// <summary>
        /// هذه الدالة تقوم ببناء القيد المحاسبي لعمليات التصنيع
        /// </summary>
        public static int CheckManufactureBill(string BillID, bool MrgDblct)
        {
            // The first step always runs. The merge step below is reached only when all three
            // guards pass.
            Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(965882) + BillID + Resources2.ResourceLookup.GetString2(3056) + Translator.Term("SaleBilTyp") + Resources2.ResourceLookup.GetString2(3056) + Translator.Term("BillInfamyNumberTyp") + Resources2.ResourceLookup.GetString2(1378));
            if (MrgDblct)
            {
                string PrM = "DlvrBldg80";
                var PrMsg = DatabaseProperties.ProgramMessages[PrM];
                // Neither Bool1 nor Bool2 is set, so the merge is skipped.
                if (!(PrMsg.Bool1 || PrMsg.Bool2)) return 0;
                // The count query here differs from CheckBill's. A result below 2 means there is
                // nothing to merge.
                if (Functions.GetNumber(Resources2.ResourceLookup.GetString2(1490518) + BillID + Resources2.ResourceLookup.GetString2(2094), DataAccessingType.FromExecutionThread) < 2) return 0;
                // When Bool1 asks for confirmation and the user declines, the merge step does not
                // run.
                if (PrMsg.Bool1 && !Functions.BooleanMessegeYesNo(PrM)) return 0;
                Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1490560) + BillID + Resources2.ResourceLookup.GetString2(1378));
            }
            return 0;
        }
        /// <summary>
        /// هذه الدالة تقوم ببناء القيد المحاسبي لعمليات الفواتير المحذوفة
        /// </summary>
        public static int CheckDeletedBill(string BillID)
        {
            // Adds up the counts of two steps. The first uses the same leading fragment as the
            // second direct step in CheckBill.
            int Cnt = Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1489612) + BillID + Resources2.ResourceLookup.GetString2(1378));
            Cnt += Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1490598) + BillID + Resources2.ResourceLookup.GetString2(1490678));
            return Cnt;
        }
        /// <summary>
        /// هذه الدالة تقوم ببناء القيد المحاسبي لعمليات الفواتير المحاسبية
        /// </summary>
        public static int CheckXtraBill(string BillID, string Nts1, string Nts2)
        {
            // A null note becomes empty, and each single quote is doubled, so O'Neil becomes
            // O''Neil and stays inside a quoted SQL literal.
            return Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1490724) + BillID + Resources2.ResourceLookup.GetString2(4972) + (Nts1 ?? string.Empty).Replace("'", "''") + Resources2.ResourceLookup.GetString2(4972) + (Nts2 ?? string.Empty).Replace("'", "''") + Resources2.ResourceLookup.GetString2(1378));
        }
        #endregion

        #region بناء قيود الخصم المسموح به
        /// <summary>
        /// هذه الدالة تقوم ببناء القيود المحاسبية للخصم المسموح به
        /// </summary>
        public static int CheckBillDiscounts(string BillID, double Dsc, double Rte, string CrrID)
        {
            // Accvag is a string read for the bill. Fewer than 10 characters counts as absent, and
            // nothing runs.
            string Accvag = Functions.GetString(Resources2.ResourceLookup.GetString2(1490754) + BillID + Resources2.ResourceLookup.GetString2(2094), DataAccessingType.FromExecutionThread);
            if (Accvag.Length < 10) return 0;
            else
            {
                // A step runs before the discount command, whose count is returned.
                Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(25436) + BillID + Resources2.ResourceLookup.GetString2(1378));
                // Passes both the discount and its rate-converted amount. For example, Dsc 50 and
                // Rte 3.75 send 50 and 187.5 along with CrrID.
                return Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1490956) + BillID + Resources2.ResourceLookup.GetString2(3056) + Accvag + Resources2.ResourceLookup.GetString2(4984) + Dsc + Resources2.ResourceLookup.GetString2(5004) + (Dsc * Rte).ToString() + Resources2.ResourceLookup.GetString2(5020) + CrrID + Resources2.ResourceLookup.GetString2(2094));
            }
        }
        #endregion

        #region بناء الحجوزات والقيود لعمليات الاتلاف والصرف والتدوير
        /// <summary>
        /// هذه الدالة تقوم ببناء القيود المحجوزة والمعتمدة لعمليات الاتلاف والصرف والتدوير
        /// </summary>
        public static string BuildBillEntry(string BillID, bool FrcBuild)
        {
            // Convert.ToByte turns the flag into 1 or 0, the same digit CheckBill builds with if
            // statements.
            byte FrcBld = Convert.ToByte(FrcBuild);
            // Uses the same build command as CheckBill's main step, but without 600 and ignoring
            // its count. The read that follows supplies the string result.
            Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1489642) + BillID + Resources2.ResourceLookup.GetString2(4972) + Translator.Term("SaleBilTyp") + Resources2.ResourceLookup.GetString2(4972) + Translator.Term("BillInfamyNumberTyp") + Resources2.ResourceLookup.GetString2(4984) + FrcBld);
            return Functions.GetString(Resources2.ResourceLookup.GetString2(1491130) + BillID + Resources2.ResourceLookup.GetString2(1378), DataAccessingType.FromExecutionThread);
        }
        #endregion

        #region بناء الحجوزات والقيود لطلبيات محطات العمل
        /// <summary>
        /// هذه الدالة تقوم ببناء القيود لطلبيات محطات العمل
        /// </summary>
        public static string BuildBondEntry(string BillID)
        {
            // Same as the full overload, with FrcBuild set to false.
            return BuildBondEntry(BillID, false);
        }
        public static string BuildBondEntry(string BillID, bool FrcBuild)
        {
            byte FrcBld = Convert.ToByte(FrcBuild);
            // Shares its leading fragment with CheckBondEntry's build step. Here the count is
            // discarded and a string is read back instead.
            Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1491226) + BillID + Resources2.ResourceLookup.GetString2(4984) + FrcBld);
            return Functions.GetString(Resources2.ResourceLookup.GetString2(1491264) + BillID + Resources2.ResourceLookup.GetString2(1378), DataAccessingType.FromExecutionThread);
        }
        /// <summary>
        /// هذه الدالة تقوم بالتحقق من وجود طلبية ديناميكية
        /// </summary>
        public static int CheckDinamicBondTools(string BondID)
        {
            // Passes 600 as the second ExcuteThis argument, as the main bill and bond build steps
            // do.
            return Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1491360) + BondID + Resources2.ResourceLookup.GetString2(1378), 600);
        }
        /// <summary>
        /// هذه الدالة تقوم بالتحقق من الطلبيات المحذوفة وربطها الكترونيا في قيود حسابية
        /// </summary>
        public static void CheckDeletedBond(string BondID)
        {
            // When Functions.NoText reports no text in BondID, the method returns before any
            // command is built.
            if (Functions.NoText(BondID)) return;
            string SqlInq = Resources2.ResourceLookup.GetString2(1491398) + BondID + Resources2.ResourceLookup.GetString2(1491632);
            Functions.ExcuteThis(SqlInq);
        }
        /// <summary>
        /// هذه الدالة تقوم ببناء القيود المحاسبية لطلبيات محطات العمل
        /// </summary>
        public static int CheckBondEntry(string BondID)
        {
            // Same as the full overload, with FrcEntry set to false.
            return CheckBondEntry(BondID, false);
        }
        public static int CheckBondEntry(string BondID, bool FrcEntry)
        {
            int InstID;
            byte FrcBld = 0;
            if (FrcEntry) FrcBld = 1;
            // The build step's count becomes the result. The follow-up step after it runs
            // regardless, and its count is discarded.
            InstID = Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1491226) + BondID + Resources2.ResourceLookup.GetString2(4984) + FrcBld, 600);
            Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1492520) + BondID + Resources2.ResourceLookup.GetString2(1378));
            return InstID;
        }
        /// <summary>
        /// هذه الدالة تقوم ببناء قيود تلقائية على عمليات التصنيع
        /// </summary>
        public static int CheckOperationBill(string BillID)
        {
            // Sends the Arabic and English file translations of two workshop keys, four values in
            // all, joined by the same separator fragment.
            return Functions.ExcuteThis(Resources2.ResourceLookup.GetString2(1492558) + BillID + Resources2.ResourceLookup.GetString2(4972) + Translator.FileTranslateForArabic("WorkShopPrs") + Resources2.ResourceLookup.GetString2(4972) + Translator.FileTranslateForEnglish("WorkShopPrs") + Resources2.ResourceLookup.GetString2(4972) + Translator.FileTranslateForArabic("WorkShopPss") + Resources2.ResourceLookup.GetString2(4972) + Translator.FileTranslateForEnglish("WorkShopPss") + Resources2.ResourceLookup.GetString2(1378));
        }
        #endregion
    }
}
