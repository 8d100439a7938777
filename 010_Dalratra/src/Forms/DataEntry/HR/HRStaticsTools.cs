/*
 * Static helpers for the HR data-entry forms. They build lookup lists such as weekdays,
 * operations, formula tokens and finger-print kinds, compose SQL text for attendance, vacations
 * and payroll, and run payroll inserts and log-file imports. Almost every method concatenates SQL,
 * quotes text values through SqlText, and passes the text to Functions.GetTBReader, GetNumber,
 * GetObject or ExcuteThis. The formula-driven methods resolve their expressions through
 * ReportsTools.GetQuery, passing the token/value pairs from GetEmployeeExtras. ImportLogFromType
 * chains ReadLogFile, FillTowArrayData, PrepareRecordIds, PrepareRecord and AssigDateTimeValues to
 * turn file rows into attendance inserts. The only state kept between calls is the cached
 * GeneralAttendanceTypes list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.HR
{
    /// <summary>
    /// Every member is static, and only GeneralAttendanceTypesVal survives between calls, so
    /// methods can be called in any order.
    /// </summary>
    public static class HRStaticsTools
    {
        /// <summary>
        /// Stays null until GeneralAttendanceTypes is first read. After that, the same list
        /// instance is handed to every caller, so an item one caller adds or removes is seen by all
        /// later callers.
        /// </summary>
        private static List<TowStringsValue> GeneralAttendanceTypesVal;

        /// <summary>
        /// Entries pair a value with an untranslated term key beginning with "#". GetDays, by
        /// contrast, stores labels already passed through ProgramLanguage.Term.
        /// </summary>
        public static List<TowStringsValue> GeneralAttendanceTypes
        {
            get
            {
                // The list is filled only on the first read. The first entry has an empty value,
                // and the others carry "a" followed by 1, 10, 100 and 1000.
                if (GeneralAttendanceTypesVal == null)
                {
                    GeneralAttendanceTypesVal = new List<TowStringsValue>();
                    GeneralAttendanceTypesVal.Add(new TowStringsValue("", "#LoadInCurrentSection"));
                    GeneralAttendanceTypesVal.Add(new TowStringsValue("a1", "#LoadExcept1"));
                    GeneralAttendanceTypesVal.Add(new TowStringsValue("a10", "#LoadExcept10"));
                    GeneralAttendanceTypesVal.Add(new TowStringsValue("a100", "#LoadExcept100"));
                    GeneralAttendanceTypesVal.Add(new TowStringsValue("a1000", "#LoadExcept1000"));
                }
                return GeneralAttendanceTypesVal;
            }
        }

        /// <summary>
        /// The option is read again on every access. Only a stored number above zero turns it on;
        /// zero or a negative number turns it off.
        /// </summary>
        public static bool FullAttendanceOptions
        {
            get
            {
                return DatabaseProperties.GeneralProperties.GetNumber("~FullAttendanceOptions") > 0D;
            }
        }

        /// <summary>
        /// Returns a fresh list on each call, so callers may change it freely. The order starts at
        /// Saturday, but the values follow the .NET DayOfWeek numbering, with Sunday "0" through
        /// Saturday "6".
        /// </summary>
        public static List<TowStringsValue> GetDays()
        {
            List<TowStringsValue> list = new List<TowStringsValue>();
            list.Add(new TowStringsValue("6", Dalratra.Classes.ProgramLanguage.Term("#Saturday")));
            list.Add(new TowStringsValue("0", Dalratra.Classes.ProgramLanguage.Term("#Sunday")));
            list.Add(new TowStringsValue("1", Dalratra.Classes.ProgramLanguage.Term("#Monday")));
            list.Add(new TowStringsValue("2", Dalratra.Classes.ProgramLanguage.Term("#Tuesday")));
            list.Add(new TowStringsValue("3", Dalratra.Classes.ProgramLanguage.Term("#Wednesday")));
            list.Add(new TowStringsValue("4", Dalratra.Classes.ProgramLanguage.Term("#Thursday")));
            list.Add(new TowStringsValue("5", Dalratra.Classes.ProgramLanguage.Term("#Friday")));
            return list;
        }

        /// <summary>
        /// Places the script from GetCustomAttType between fixed marker text and appends dID as
        /// decimal text. For dID 3, the result ends in "sh3".
        /// </summary>
        public static string GetCustomAttTypeByDay(string Ag, int dID)
        {
            string text = string.Concat(new object[] { "$", GetCustomAttType(Ag), "s$IDsh$''sh", dID });
            return text;
        }

        public static string GetCustomAttType(string Ag)
        {
            // The script first clears @tnm. Only when Ag is non-empty does it load the section's
            // AttendanceSheetCustomCol into @tnm. It then replaces a null or empty value with 'a',
            // so an empty Ag always resolves to 'a'. Ag must not be null, because Ag.Length is
            // read.
            string str = "Set @tnm = '' " + (Ag.Length > 0 ? "set @tnm = (Select AttendanceSheetCustomCol From Sections Where SectionID='" + SqlText(Ag) + "')" : "") + "set @tnm = if(@tnm is null , 'a' , if(@tnm='', 'a', @tnm))";
            return str;
        }

        /// <summary>
        /// Rows 0 to 3 of a new table are written directly by index. Column V holds the codes 1, 2,
        /// 10 and 11, and column T holds the translated label of each.
        /// </summary>
        public static Dalratra.Classes.yDataTable GetFingerPrintTypes()
        {
            Dalratra.Classes.yDataTable types = new Dalratra.Classes.yDataTable();
            types[0, "V"] = 1;
            types[0, "T"] = Dalratra.Classes.ProgramLanguage.Term("#FingerIDs1");
            types[1, "V"] = 2;
            types[1, "T"] = Dalratra.Classes.ProgramLanguage.Term("#FingerIDs2");
            types[2, "V"] = 10;
            types[2, "T"] = Dalratra.Classes.ProgramLanguage.Term("#CardIDs1");
            types[3, "V"] = 11;
            types[3, "T"] = Dalratra.Classes.ProgramLanguage.Term("#CardIDs2");
            return types;
        }

        /// <summary>
        /// When G is empty, nothing is executed. Otherwise the quoted id is placed between "$" and
        /// a closing apostrophe and run through ExcuteThis.
        /// </summary>
        public static void CheckEmployee(string G)
        {
            if (Dalratra.Classes.Functions.NoText(G))
            {
                return;
            }
            Dalratra.Classes.Functions.ExcuteThis(string.Concat("$", SqlText(G), "'"));
        }

        /// <summary>
        /// Unlike CheckEmployee, there is no empty check here. SqlText returns null for a null G,
        /// and string.Concat treats null as empty, so a null G sends the text "$'".
        /// </summary>
        public static void CheckBiggingCardActions(string G)
        {
            Dalratra.Classes.Functions.ExcuteThis(string.Concat("$", SqlText(G), "'"));
        }

        /// <summary>
        /// Same shape as CheckBiggingCardActions: no empty check, and G is quoted between "$" and
        /// an apostrophe.
        /// </summary>
        public static void CheckTimeCard(string G)
        {
            Dalratra.Classes.Functions.ExcuteThis(string.Concat("$", SqlText(G), "'"));
        }

        /// <summary>
        /// Same shape as CheckTimeCard; the command text is built the same way from G.
        /// </summary>
        public static void CheckRefinementCard(string G)
        {
            Dalratra.Classes.Functions.ExcuteThis(string.Concat("$", SqlText(G), "'"));
        }

        /// <summary>
        /// The ReportPeriodClass instance is not stored. Any link between the combo, the form and
        /// the two date controls is made inside its constructor.
        /// </summary>
        public static void PreparePeriodCombo(Dalratra.Controls.EnterDataDalratra.XtrDataCombo Cmb, Form Frm, Dalratra.Controls.EnterDataXtra.XtrDataDate _eDFDate, Dalratra.Controls.EnterDataXtra.XtrDataDate _eDToDate)
        {
            new ReportPeriodClass(Cmb, Frm, _eDFDate, _eDToDate);
        }

        /// <summary>
        /// Reads only open periods, oldest first, and then overwrites column V with a 1-based
        /// sequence. The first period gets V = 1 and the third gets V = 3, whatever their ids.
        /// </summary>
        public static Dalratra.Classes.yDataTable GetSalariesPeriods()
        {
            Dalratra.Classes.yDataTable table = new Dalratra.Classes.yDataTable(Dalratra.Classes.Functions.GetTable("Select * From v_EmpSlrPr Where Open_bo=1 Order By WhenCreated_dt", DataAccessingType.Straightforward));
            for (int index = 1; index <= table.Count; index++)
            {
                table[index - 1, "V"] = index;
            }
            return table;
        }

        /// <summary>
        /// Writes one EmployeesSalariesDetails header for employee Emp, salary type TypeID and the
        /// day range FDate..TDate, then one EmployeesSalariesSheet row per item of Lst. Returns the
        /// new header id. It returns "" when inputs are missing, a matching slip already exists, no
        /// currency can be found, or any statement throws.
        /// </summary>
        public static string BuildSalarySlip(string Drtion, int FDate, int TDate, string TypeID, string Emp, double Blnc, List<Strings4Doubles3> Lst, string Cr)
        {
            // Emp, TypeID and both dates are all required; without any one of them, nothing is
            // read or written.
            if ((Dalratra.Classes.Functions.NoText(Emp) || Dalratra.Classes.Functions.NoText(TypeID)) || (Dalratra.Classes.Functions.NoNumber(FDate) || Dalratra.Classes.Functions.NoNumber(TDate)))
            {
                return "";
            }
            // The duplicate check runs only when a period id Drtion is given. It counts headers
            // with the same salary type, period, employee and start date, and one match is enough
            // to return "". Running the same period twice therefore adds no second slip. With an
            // empty Drtion, there is no such check.
            if (!Dalratra.Classes.Functions.NoText(Drtion) && (Dalratra.Classes.Functions.GetNumber(string.Concat(new string[] { "SELECT COUNT(*) FROM EmployeesSalariesDetails slr INNER JOIN EmployeesSalaries s ON s.EmployeesSalariesID = slr.InSalarySlip_guEmSlriS WHERE (s.Emp_guAgnt='", SqlText(TypeID), "') AND (slr.SalaryPeriod_guEmpSlrSRpts='", SqlText(Drtion), "') AND (slr.Employee_guAgent='", SqlText(Emp), "') AND (slr.FromDate_dt='", FDate.ToString(), "')" }), DataAccessingType.Regular) > 0.0))
            {
                return "";
            }
            // The id is created before any insert because it is needed three times: as the header
            // key, as the owner of every sheet row, and as the argument to CheckDinamicBondTools.
            string str = Guid.NewGuid().ToString();
            // Currency is resolved in order: first the Cr argument, then the salary type's
            // SalaryCurrency_guCur, then DatabaseProperties.DefaultCurrency. A missing salary type
            // row ends the method with "" before the default is tried.
            if (Dalratra.Classes.Functions.NoText(Cr))
            {
                Dalratra.Classes.TBReader tBReader = Dalratra.Classes.Functions.GetTBReader(string.Concat("SELECT * FROM EmployeesSalaries WHERE EmployeesSalariesID='", SqlText(TypeID), "'"), DataAccessingType.Straightforward);
                if (!tBReader.Read())
                {
                    return "";
                }
                Cr = tBReader.GetString("SalaryCurrency_guCur");
            }
            if (Dalratra.Classes.Functions.NoText(Cr))
            {
                Cr = DatabaseProperties.DefaultCurrency;
            }
            if (Dalratra.Classes.Functions.NoText(Cr))
            {
                return "";
            }
            // The rate is read once for the slip currency. It is stored in Rate_nm and multiplies
            // the amounts of items that have no currency of their own.
            double doubleValue = Dalratra.Classes.DatabaseValues.CurrencyRate(Cr);
            // Paid_bo and IsGeneral_bo are written as 0 and Description_tx as empty, with
            // WhenCreated_dt set by GETDATE(). When a period is given, Creator_guEmpDta is copied
            // from that period's report row by sub-select; otherwise it is NULL. Numbers are
            // written with ToString() in the current culture.
            string Query = string.Concat(new object[] { "INSERT INTO EmployeesSalariesDetails(EmployeesSalariesDetailsID, InSalarySlip_guEmSlriS, OrgCurrency_guCur, Rate_nm, Employee_guAgent, FromDate_dt, ToDate_dt, ToPay_nm, Creator_guEmpDta, WhenCreated_dt, Paid_bo, IsGeneral_bo, Description_tx) VALUES('", str, "', '", SqlText(TypeID), "', '", SqlText(Cr), "', ", doubleValue.ToString(), ", '", SqlText(Emp), "', ", FDate.ToString(), ",", TDate, ",", Blnc.ToString(), Dalratra.Classes.Functions.NoText(Drtion) ? ", NULL" : string.Concat(", (SELECT Creator_guEmpDta FROM EmployeesSalariesReports WHERE EmployeesSalariesReportsID='", SqlText(Drtion), "')"), ", GETDATE(), 0, 0, '')" });
            // The header insert, the item inserts and the bond steps share this one try. ShowError
            // always receives the header INSERT text, whichever statement failed.
            try
            {
                Dalratra.Classes.Functions.ExcuteThis(Query);
                // For each item, Value1 is the salary account and Value2 its own currency. Number
                // is the signed amount in the slip currency, and Number2 and Number3 are the pair
                // written when the item has its own currency.
                foreach (Strings4Doubles3 Item in Lst)
                {
                    Strings4Doubles3 Str4Dls3 = Item;
                    string num14 = "";
                    string str3 = "";
                    // When the item has no currency and either Number2 is zero or Value3 is empty,
                    // Number2 is reset to 0 and Value3 to empty before the row is built.
                    if (Dalratra.Classes.Functions.NoValue(Str4Dls3.Value2) && ((Str4Dls3.Number2 == 0.0) || Dalratra.Classes.Functions.NoText(Str4Dls3.Value3)))
                    {
                        Str4Dls3.Number2 = 0.0;
                        Str4Dls3.Value3 = "";
                    }
                    // From here on, Cr holds the item's currency instead of the slip's. The slip
                    // currency is no longer needed, because its rate is already in doubleValue.
                    Cr = Str4Dls3.Value2;
                    // num14 holds the statement head up to the opening of the value list, and str3
                    // holds the values. InsertValues receives the two separately.
                    num14 = "INSERT INTO EmployeesSalariesSheet(Employees_guSalriMSls, Salary_guAccMfrds, Details_tx";
                    // The value list starts with the new header id and the account. It then holds
                    // the item currency quoted, or the bare word NULL when the item has none.
                    str3 = string.Concat(new string[] { "'", str, "', '", SqlText(Str4Dls3.Value1), "', ", !Dalratra.Classes.Functions.NoText(Cr) ? string.Concat("'", SqlText(Cr), "'") : "NULL" });
                    // A positive amount with no item currency writes Number and Number times the
                    // rate; for example, 100 at rate 0.5 writes "100,50". With an item currency,
                    // Number2 and Number3 are written unchanged.
                    if (Str4Dls3.Number > 0.0)
                    {
                        num14 = num14 + ", Amount_nm) Values(";
                        if (Dalratra.Classes.Functions.NoText(Cr))
                        {
                            string str5 = str3;
                            string[] textArgs = new string[] { str5, ",", Str4Dls3.Number.ToString(), ",", (Str4Dls3.Number * doubleValue).ToString() };
                            str3 = string.Concat(textArgs);
                        }
                        else
                        {
                            string[] strArray2 = new string[] { str3, ",", Str4Dls3.Number2.ToString(), ",", Str4Dls3.Number3.ToString() };
                            str3 = string.Concat(strArray2);
                        }
                    }
                    else if (Str4Dls3.Number < 0.0)
                    {
                        // A negative amount is stored as a positive one. With no item currency,
                        // -40 at rate 2 writes "40,80"; with a currency, Number2 and Number3 are
                        // negated.
                        num14 = num14 + ", Amount_nm) Values(";
                        if (Dalratra.Classes.Functions.NoText(Cr))
                        {
                            string str6 = str3;
                            string[] textArgs = new string[] { str6, ",", (Str4Dls3.Number * -1.0).ToString(), ",", (Str4Dls3.Number * -1.0 * doubleValue).ToString() };
                            str3 = string.Concat(textArgs);
                        }
                        else
                        {
                            string[] strArray3 = new string[] { str3, ",", (Str4Dls3.Number2 * -1.0).ToString(), ",", (Str4Dls3.Number3 * -1.0).ToString() };
                            str3 = string.Concat(strArray3);
                        }
                    }
                    else
                    {
                        // A zero amount empties both parts, so the NoText check below skips the
                        // insert for that item.
                        num14 = str3 = "";
                    }
                    if (!Dalratra.Classes.Functions.NoText(num14))
                    {
                        // 0x79 is the fixed first argument for every sheet-row insert.
                        Dalratra.Classes.Functions.InsertValues(0x79, num14, str3);
                    }
                }
                // Runs once, after every item row exists, so the bond tools see the complete slip.
                Dalratra.Classes.DatabaseValues.CheckDinamicBondTools(str);
                // The bond section runs only when the EmployeePayrollBond option is set. The
                // lookup uses that option's value as the salary type and takes this employee's
                // headers that start on days FDate through TDate. The upper bound is written as "<
                // TDate + 1", so with FDate 45000 and TDate 45030, starts 45000..45030 match.
                string guidOption = DatabaseProperties.GetGuidOption("EmployeePayrollBond");
                if (!Dalratra.Classes.Functions.NoText(guidOption))
                {
                    object[] objArray1 = new object[] { 
                        "Select ( Select Creator_guEmpDta From EmployeesSalariesReports Where EmployeesSalariesReportsID = SalaryPeriod_guEmpSlrSRpts) as Creator_guEmpDta, Employee_guAgent from EmployeesSalariesDetails to1 Where (InSalarySlip_guEmSlriS = '", 
                        SqlText(guidOption), "' ) And (Employee_guAgent = '", SqlText(Emp), "')  And (FromDate_dt >= ", FDate.ToString(), ") And (FromDate_dt is not null )  And (FromDate_dt < ", (TDate + 1).ToString(), 
                        ")"
                     };
                    Dalratra.Classes.TBReader reader1 = Dalratra.Classes.Functions.GetTBReader(string.Concat(objArray1), DataAccessingType.Regular);
                    while (reader1.Read())
                    {
                        // For each matching header, the employee's upload-only rows dated exactly
                        // TDate are deleted first. CheckBondEntry then runs with the creator taken
                        // from that header's period report.
                        Dalratra.Classes.Functions.ExcuteThis(string.Concat("Delete from EmployeesSalariesDetails Where JustForUploadToBond_bo=1 And FromDate_dt =", TDate.ToString(), " And Employee_guAgent = '", SqlText(reader1.GetString("Employee_guAgent")), "'"));
                        Dalratra.Classes.DatabaseValues.CheckBondEntry(reader1.GetString("Creator_guEmpDta"));
                    }
                }
                // Reached only when every statement succeeded; the caller receives the id that now
                // keys the header and all of its sheet rows.
                return str;
            }
            catch (Exception exception)
            {
                Dalratra.Classes.DatabaseVoids.ShowError(exception, Query);
                return "";
            }
        }

        /// <summary>
        /// Vl is a span in days, with the fraction as part of a day. Zero gives an empty string.
        /// </summary>
        public static string ViewMergedTime(double Vl)
        {
            if (Vl == 0.0)
            {
                return "";
            }
            string text = "";
            // The whole days go first as "N Days ", and the remaining fraction is read through
            // DateTime.FromOADate for its hour and minute. For 1.75, this gives "1 Days 18 Hours
            // 0"; for 0.5, "12 Hours 0". The minutes are appended with no unit after them.
            if (Vl >= 1.0)
            {
                int num2;
                num2 = (int)Vl;
                if (num2 > Vl)
                {
                    num2--;
                }
                text = string.Concat(text, "", num2.ToString(), " Days ");
                Vl -= num2;
            }
            DateTime time = DateTime.FromOADate(Vl);
            int num = time.Hour;
            text = string.Concat(text, num.ToString(), " Hours ", time.Minute.ToString());
            return text;
        }

        /// <summary>
        /// ~roundingBy selects the mode (1 nearest, 2 up, 3 down), and ~roundingTo gives the step
        /// passed to the matching Functions rounding call. A step of zero or less, or any other
        /// mode, returns Slr unchanged.
        /// </summary>
        public static double NetSalary(double Slr)
        {
            int num2 = DatabaseProperties.GeneralProperties.GetInt("~roundingBy");
            double number = DatabaseProperties.GeneralProperties.GetNumber("~roundingTo");
            double num = Slr;
            if (number > 0.0)
            {
                switch (num2)
                {
                    case 1:
                        return Dalratra.Classes.Functions.MathRoundNumber(Slr, number);

                    case 2:
                        return Dalratra.Classes.Functions.MathRoundUpNumber(Slr, number);

                    case 3:
                        return Dalratra.Classes.Functions.MathRoundDownNumber(Slr, number);
                }
            }
            return num;
        }

        /// <summary>
        /// An empty employee or vacation type gives 0 without querying. Otherwise Days_nm is
        /// returned only when the employee's F_Yr lies between the type's YearsFrom_nm and
        /// YearsTo_nm, both inclusive. The int cast drops any fraction, so 14.5 becomes 14.
        /// </summary>
        public static int AllowedVacationDays(string Emp, string Vct)
        {
            if (Dalratra.Classes.Functions.NoText(Emp) || Dalratra.Classes.Functions.NoText(Vct))
            {
                return 0;
            }
            return (int) Dalratra.Classes.Functions.GetNumber(string.Concat(new string[] { "Select Case When ServiceOrAge_nm = 1 then Days_nm else (Select Days_nm From EmployeesVacationsTypes where EmployeesVacationsTypesID = '", SqlText(Vct), "') end as Days_nm From EmployeesVacationsTypes Where EmployeesVacationsTypes.EmployeesVacationsTypesID = '", SqlText(Vct), "' And EmployeesVacationsTypes.YearsFrom_nm <= (Select F_Yr from V_EmployResult Where V_EmployResultID = '", SqlText(Emp), "') And EmployeesVacationsTypes.YearsTo_nm >= (Select F_Yr from V_EmployResult Where V_EmployResultID = '", SqlText(Emp), "')" }), DataAccessingType.Regular);
        }

        /// <summary>
        /// The bound is today's date with its time removed (CONVERT style 101), minus one day, so
        /// only expiries up to midnight at the start of yesterday count. A NULL MAX when no row
        /// matches, or any non-DateTime result, gives null.
        /// </summary>
        public static DateTime? GetLastExpiryDate(string Emp)
        {
            object objValue = Dalratra.Classes.Functions.GetObject(string.Concat("Select MAX(ExpireDate_dt) From EmployeesVacations where ExpireDate_dt <= DATEADD(day, -1, CONVERT(DATETIME, CONVERT(VARCHAR, GETDATE(), 101))) And Employee_guAgent = '", SqlText(Emp), "'"), DataAccessingType.Regular);
            if (!(objValue is DateTime))
            {
                return null;
            }
            return new DateTime?((DateTime) objValue);
        }

        /// <summary>
        /// Each line of the file becomes a row, and each separated piece becomes a trimmed cell in
        /// a column named "{0" plus its index. The first cell is "{00" and the eleventh is "{010".
        /// Any exception is swallowed and the rows read so far are returned, so an unreadable file
        /// gives an empty table.
        /// </summary>
        public static Dalratra.Classes.yDataTable ReadLogFile(string Lc, string Spltr, int RwsCount)
        {
            Dalratra.Classes.yDataTable table = new Dalratra.Classes.yDataTable();
            try
            {
                // Lines are split on '\n' only. A trailing '\r' is removed later by Trim on the
                // last cell. A file ending in a newline yields one final row whose "{00" cell is
                // empty.
                string[] strArray = Dalratra.Classes.Functions.ReadTextFile(Lc).Split(new char[] { '\n' });
                char ch;
                // Quotes are stripped and the text upper-cased only to compare with the keywords:
                // "%TAB%" gives a tab and "NONE" gives a space. Any other text must reduce to
                // exactly one character for Convert.ToChar; otherwise it throws and the empty
                // catch returns the table.
                switch (Spltr.Replace("\"", "").Replace("'", "").ToUpper())
                {
                    case "%TAB%":
                        ch = '\t';
                        break;

                    case "NONE":
                        ch = ' ';
                        break;

                    default:
                        ch = Convert.ToChar(Spltr.Length > 1 ? Spltr.Trim('"', '\'') : Spltr);
                        break;
                }
                int num = 0;
                foreach (string textLn in strArray)
                {
                    int num2 = 0;
                    foreach (string str in textLn.Split(new char[] { ch }))
                    {
                        table[num, string.Concat("{0", num2.ToString())] = str.Trim();
                        num2++;
                    }
                    // RwsCount of zero or less reads the whole file. A positive value stops once
                    // that many rows exist, so RwsCount 5 returns at most rows 0 to 4.
                    if ((RwsCount > 0) && (table.Rows.Count >= RwsCount))
                    {
                        break;
                    }
                    num++;
                }
            }
            catch
            {
            }
            return table;
        }

        /// <summary>
        /// Finds the employee's non-cancelled vacations that cover the whole span: start on or
        /// before FD and end on or after TD, with both dates compared through icf_Ec. Newest starts
        /// come first.
        /// </summary>
        public static Dalratra.Classes.TBReader GetVacationsBetween(string Ag, int FD, int TD)
        {
            return Dalratra.Classes.Functions.GetTBReader(string.Concat(new string[] { "Select * from EmployeesVacations v inner join EmployeeVacationType vt on v.EmployeesVacationsTypesID_guEmVcT = vt.EmployeesVacationsTypesID where Employee_guAgent='", SqlText(Ag), "' and Not Cancelled_bo=1 And icf_Ec(FromDate_dt) <=", FD.ToString(), " And icf_Ec(ToDate_dt)>=", TD.ToString(), " Order By FromDate_dt Desc" }), DataAccessingType.Regular);
        }

        public static void CheckSinglePayrollBond()
        {
        }

        /// <summary>
        /// The field's member type is always set to 1. Property_tx then receives the group guide
        /// text, or the literal '34,' when that text is empty.
        /// </summary>
        public static void UpdateEmployeeProperty()
        {
            string employeesGroupGuide = EmployeesGroupGuide;
            Dalratra.Classes.Functions.ExcuteThis("Update ExtraFields Set MemberType_bo = 1 Where GlobalIdentifier = 'AGENTS_SLRCRDFLD'");
            if (Dalratra.Classes.Functions.NoText(employeesGroupGuide))
            {
                Dalratra.Classes.Functions.ExcuteThis("Update ExtraFields Set Property_tx = '34,' Where GlobalIdentifier = 'AGENTS_SLRCRDFLD'");
            }
            else
            {
                Dalratra.Classes.Functions.ExcuteThis(string.Concat("Update ExtraFields Set Property_tx = '", SqlText(employeesGroupGuide), "' Where GlobalIdentifier = 'AGENTS_SLRCRDFLD'"));
            }
        }

        /// <summary>
        /// Raising TD by one widens the end bound by a day. With FD 100 and TD 130, vacations
        /// ending on day 131 or earlier are included. Unlike GetVacationsBetween, this finds
        /// vacations lying inside the span rather than covering it.
        /// </summary>
        public static List<TowStringsAndDouble> GetRefinements(string Emp, int FD, int TD)
        {
            TD++;
            Dalratra.Classes.TBReader tBReader = Dalratra.Classes.Functions.GetTBReader(string.Concat(new string[] { "Select v.EmployeesVacationsID, vt.EmployeesVacationsTypesName_tx, Days_nm from EmployeesVacations v inner join EmployeeVacationType vt on v.EmployeesVacationsTypesID_guEmVcT = vt.EmployeesVacationsTypesID where Employee_guAgent='", SqlText(Emp), "' and Not Cancelled_bo=1 And icf_Ec(FromDate_dt) >=", FD.ToString(), " And icf_Ec(ToDate_dt)<=", TD.ToString() }), DataAccessingType.Regular);
            List<TowStringsAndDouble> list = new List<TowStringsAndDouble>();
            while (tBReader.Read())
            {
                // Each entry carries the vacation id, the type name and Days_nm, in the order the
                // reader returns them; the query sets no sort.
                list.Add(new TowStringsAndDouble(tBReader.GetString("EmployeesVacationsID"), tBReader.GetString("EmployeesVacationsTypesName_tx"), tBReader.GetDouble("Days_nm")));
            }
            return list;
        }

        /// <summary>
        /// Uses the same inside-the-span test as GetRefinements, but without the extra day, and
        /// returns every column, newest start first. The bounds are doubles written by ToString, so
        /// 45000.5 is compared as 45000.5.
        /// </summary>
        public static Dalratra.Classes.TBReader GetVacationDetails(string AgID, double FDate, double TDate)
        {
            return Dalratra.Classes.Functions.GetTBReader(string.Concat(new string[] { "Select * from EmployeesVacations v inner join EmployeeVacationType vt on v.EmployeesVacationsTypesID_guEmVcT = vt.EmployeesVacationsTypesID where Employee_guAgent='", SqlText(AgID), "'and Not Cancelled_bo=1 And icf_Ec(FromDate_dt) >=", FDate.ToString(), " And icf_Ec(ToDate_dt)<=", TDate.ToString(), " Order By FromDate_dt Desc" }), DataAccessingType.Regular);
        }

        /// <summary>
        /// Returns the full token list, the same as GetFunctions(false).
        /// </summary>
        public static List<TowStringsValue> GetFunctions()
        {
            return GetFunctions(false);
        }

        /// <summary>
        /// Values are operator tokens, and labels are untranslated term keys. Division uses the
        /// token "$div", and the empty value stands for no operation.
        /// </summary>
        public static List<TowStringsValue> GetOperations()
        {
            List<TowStringsValue> list = new List<TowStringsValue>();
            list.Add(new TowStringsValue("", "#DirectedValueNone"));
            list.Add(new TowStringsValue("+", "#Plus"));
            list.Add(new TowStringsValue("-", "#Minus"));
            list.Add(new TowStringsValue("*", "#Multiply"));
            list.Add(new TowStringsValue("$div", "#Divide"));
            return list;
        }

        /// <summary>
        /// Returns up to two tables: the vacation refinement table when it has rows, and a one-row
        /// "#RemindLastSalary" table. The second is added only when the employee's account balance
        /// in the default currency is non-zero. An employee with neither gets an empty list.
        /// </summary>
        public static List<Dalratra.Classes.yDataTable> GetEmployeeRefinement(string EmpID, double FD, double TD)
        {
            List<Dalratra.Classes.yDataTable> list = new List<Dalratra.Classes.yDataTable>();
            Dalratra.Classes.yDataTable employeeVacationRefinement = GetEmployeeVacationRefinement(EmpID, FD, TD);
            if (employeeVacationRefinement.Count > 0)
            {
                list.Add(employeeVacationRefinement);
            }
            double num = Dalratra.Classes.DatabaseValues.AccountBalance(Dalratra.Classes.DatabaseValues.AgentAccount(EmpID), DatabaseProperties.DefaultCurrency, 1.0, 0.0, 0.0);
            if (num != 0.0)
            {
                Dalratra.Classes.yDataTable table2 = new Dalratra.Classes.yDataTable();
                table2.Name = "#RemindLastSalary";
                table2[0, "T"] = Dalratra.Classes.ProgramLanguage.Term("#RemindValue");
                table2[0, "#RemindValue"] = num;
                list.Add(table2);
            }
            return list;
        }

        /// <summary>
        /// Builds the "#LastSalary" table with one row for each detail of the employee's vacation
        /// refinement definition. Each row holds the entitlement, the amounts already used, the
        /// remainder and its value. If the employee has no definition, the table comes back empty.
        /// </summary>
        public static Dalratra.Classes.yDataTable GetEmployeeVacationRefinement(string EmpID, double FD, double TD)
        {
            double num;
            string query;
            DateTime time;
            int num3;
            double num5;
            double num6;
            double usedValue;
            Dalratra.Classes.yDataTable table = new Dalratra.Classes.yDataTable();
            table.Name = "#LastSalary";
            object objValue = null;
            // An FD below 5 means no start was given. It becomes the hiring date, but only when
            // that date is later. Real date serials are far above 5.
            if (FD < 5.0)
            {
                objValue = Dalratra.Classes.Functions.GetObject(string.Concat("Select Hiring_dt From EmployeesData Where EmployeesDataID='", SqlText(EmpID), "'"), DataAccessingType.Regular);
                if (objValue is DateTime)
                {
                    time = (DateTime) objValue;
                    if (Dalratra.Classes.Functions.GetDateValue(time.Date) > FD)
                    {
                        time = (DateTime) objValue;
                        FD = (int) Dalratra.Classes.Functions.GetDateValue(time.Date);
                    }
                }
            }
            // A TD of zero means today. It is moved back to Admissions_dt when that date is
            // earlier than today.
            if (TD == 0.0)
            {
                time = DateTime.Now;
                time = time.Date;
                TD = (int) time.ToOADate();
                objValue = Dalratra.Classes.Functions.GetObject(string.Concat("Select Admissions_dt From EmployeesData Where EmployeesDataID='", SqlText(EmpID), "'"), DataAccessingType.Regular);
                if (objValue is DateTime)
                {
                    time = (DateTime) objValue;
                    time = time.Date;
                    if (time.ToOADate() < TD)
                    {
                        time = (DateTime) objValue;
                        time = time.Date;
                        TD = (int) time.ToOADate();
                    }
                }
            }
            // Drops the fraction of TD, so 45010.7 becomes 45010 before the day count.
            num3 = (int) TD;
            if (num3 > TD)
            {
                num3--;
            }
            TD = num3;
            // The inclusive day count over 365 scales the entitlement. FD 45000 and TD 45364 give
            // 365 days, the basis of #QrDays below. A negative ratio, when TD is before FD, is
            // replaced by 1.
            num = Dalratra.Classes.Functions.Ratio(TD - FD + 1.0, 365.0);
            if (num < 0.0)
            {
                num = 1.0;
            }
            // An FD still below 10, meaning no hiring date was found, moves to 1 January of TD's
            // year. The ratio above is already fixed, so this affects only the query windows
            // below.
            if (FD < 10.0)
            {
                DateTime time3 = DateTime.FromOADate(TD);
                time = new DateTime(time3.Year, 1, 1);
                FD = (int) time.ToOADate();
            }
            string str = Dalratra.Classes.Functions.GetString(string.Concat("Select VacationRefinement_guAgntDt from EmployeesData Where EmployeesDataID='", SqlText(EmpID), "'"), DataAccessingType.Regular);
            if (!Dalratra.Classes.Functions.NoText(str))
            {
                // Details are read in title, then variable-code order, and that order becomes the
                // row order of the result table.
                Dalratra.Classes.TBReader reader = Dalratra.Classes.Functions.GetTBReader(string.Concat("Select EmployeesRefinementsTitles_tx as RefinementType_tx, VariablesCode_sx as VariableCode, Operation_nm as OperationType from EmployeesRefinements er Inner Join EmployeesRefinementsDetails ert on er.EmployeesRefinementsID = ert.EmployeeRefinements_guEmRfD Where er.EmployeesRefinementsID='", SqlText(str), "' Order By RefinementType_tx, VariableCode"), DataAccessingType.Regular);
                while (reader.Read())
                {
                    // GetQuery turns the detail's variable code into SQL for this employee and
                    // window, using the extras from GetEmployeeExtras as substitutions. The "#pct"
                    // result is the query used for #HourValue below.
                    query = Dalratra.Forms.Reports.ReportsTools.GetQuery(reader.GetString("VariableCode"), EmpID, FD, TD, GetEmployeeExtras(EmpID));
                    string str3 = Dalratra.Forms.Reports.ReportsTools.GetQuery(reader.GetString("#mnth"), EmpID, FD, TD, GetEmployeeExtras(EmpID));
                    string str4 = Dalratra.Forms.Reports.ReportsTools.GetQuery(reader.GetString("#pct"), EmpID, FD, TD, GetEmployeeExtras(EmpID));
                    // Each detail adds a row, and every later write addresses it as Count - 1.
                    table.AddRow();
                    table[table.Count - 1, "T"] = reader["VariablesName_tx"];
                    table[table.Count - 1, "#type"] = reader["OperationType"];
                    if (!Dalratra.Classes.Functions.NoText(query))
                    {
                        // #QrDays is the query's entitlement scaled by the ratio. For example, 30
                        // with a ratio of 0.5 gives 15. With no query, #QrDays stays unset.
                        table[table.Count - 1, "#QrDays"] = Dalratra.Classes.Functions.GetNumber(query, DataAccessingType.Regular) * num;
                    }
                    // Sums what was already paid for this variable in slips starting and ending
                    // inside FD..TD. It excludes slips where both IsSlr_bl and IsGeneral_bo are 0.
                    object[] objArray1 = new object[] { 
                        "Select IsNull(SUM(slr.Amount_nm), 0) as Amount_nm from EmployeesSalariesSheet as slr INNER JOIN EmployeesSalariesDetails as ds ON slr.Salary_in = ds.EmployeesSalariesDetailsID INNER JOIN EmployeesSalaries s ON ds.InSalarySlip_guEmSlriS = s.EmployeesSalariesID INNER JOIN SalaryAccounts sa ON sa.SalaryAccountsID = slr.Salary_guAccMfrds where Employees_guSalriMSls = '", 
                        SqlText(EmpID), "' And sa.VariablesCode_sx ='", SqlText(reader.GetString("VariablesCode_sx")), "' And Not(s.IsSlr_bl = 0 And IsGeneral_bo=0) and (ds.FromDate_dt >=", FD.ToString(), ") and (ds.ToDate_dt <=", TD.ToString(), ")"
                     };
                    query = string.Concat(objArray1);
                    Dalratra.Classes.TBReader table2 = Dalratra.Classes.Functions.GetTBReader(query, DataAccessingType.Regular);
                    // usedValue adds the same variable's amounts from every slip ending before FD,
                    // with no slip-kind filter.
                    usedValue = Dalratra.Classes.Functions.GetNumber(string.Concat(new string[] { "Select IsNull(SUM(slr.Amount_nm), 0) as Amount_nm from EmployeesSalariesSheet as slr INNER JOIN EmployeesSalariesDetails as ds ON slr.Salary_in = ds.EmployeesSalariesDetailsID INNER JOIN SalaryAccounts sa ON sa.SalaryAccountsID = slr.Salary_guAccMfrds where Employees_guSalriMSls = '", SqlText(EmpID), "' And sa.VariablesCode_sx ='", SqlText(reader.GetString("VariablesCode_sx")), "' And ds.ToDate_dt <", FD.ToString() }), DataAccessingType.Regular);
                    if (table2.Read())
                    {
                        int num2 = reader.GetInt("OperationType");
                        // For operation type 2, the summed amount is split into whole days plus a
                        // fraction of a day. The fraction is turned into hours and divided by the
                        // approved hours per day. With 2.25 and 8 hours, the result is 2 + 0.25 ×
                        // 24 / 8 = 2.75, which is written back into the reader's Amount_nm.
                        if (num2 == 2)
                        {
                            num5 = Dalratra.Classes.Functions.GetNumber(string.Concat("Select ApproveHoursPerDay_hm from EmployeesData Where EmployeesDataID='", SqlText(EmpID), "' "), DataAccessingType.Regular);
                            num6 = table2.GetDouble("Amount_nm");
                            if ((num6 > 0.0) && (num5 > 0.0))
                            {
                                int num4 = (int) num6;
                                if (num4 > num6)
                                {
                                    num4--;
                                }
                                num5 = num4 + (((num6 - num4) * 24.0) / num5);
                                table2["Amount_nm"] = num5;
                            }
                            else
                            {
                                // When the amount or the hours per day is not positive, only the
                                // local copy is zeroed; the reader's Amount_nm keeps its value.
                                num6 = 0.0;
                            }
                        }
                        // #MnDus is the in-window sum plus usedValue. #MonthValue is #QrDays minus
                        // #MnDus; for example, 15 − (3 + 2) gives 10. #Value is #MonthValue times
                        // #HourValue.
                        table[table.Count - 1, "#MnDus"] = table2.GetDouble("Amount_nm") + usedValue;
                        table[table.Count - 1, "#Actual"] = table2["Cur_sx"];
                        table[table.Count - 1, "#MonthValue"] = Dalratra.Classes.Functions.CNumber(table[table.Count - 1, "#QrDays"]) - Dalratra.Classes.Functions.CNumber(table[table.Count - 1, "#MnDus"]);
                        if (!Dalratra.Classes.Functions.NoText(str4))
                        {
                            table[table.Count - 1, "#HourValue"] = Dalratra.Classes.Functions.GetObject(str4, DataAccessingType.Regular);
                        }
                        table[table.Count - 1, "#Value"] = Dalratra.Classes.Functions.CNumber(table[table.Count - 1, "#MonthValue"]) * Dalratra.Classes.Functions.CNumber(table[table.Count - 1, "#HourValue"]);
                    }
                    else if (!Dalratra.Classes.Functions.NoText(reader["VariablesCode_sx"]))
                    {
                        // In this branch, only the earlier usage counts. The currency code comes
                        // from the salary account that carries this variable code.
                        table[table.Count - 1, "#MnDus"] = usedValue;
                        table[table.Count - 1, "#Actual"] = Dalratra.Classes.Functions.GetString(string.Concat("Select c.CurrencyCode_gu From Currency c Inner Join SalaryAccounts sa On sa.Currency_guCur = c.CurrencyID Where sa.VariablesCode_sx='", SqlText(reader.GetString("VariablesCode_sx")), "'"), DataAccessingType.Regular);
                        table[table.Count - 1, "#MonthValue"] = Dalratra.Classes.Functions.CNumber(table[table.Count - 1, "#QrDays"]) - Dalratra.Classes.Functions.CNumber(table[table.Count - 1, "#MnDus"]);
                        if (!Dalratra.Classes.Functions.NoText(str4))
                        {
                            table[table.Count - 1, "#HourValue"] = Dalratra.Classes.Functions.GetObject(str4, DataAccessingType.Regular);
                        }
                        table[table.Count - 1, "#Value"] = Dalratra.Classes.Functions.CNumber(table[table.Count - 1, "#MonthValue"]) * Dalratra.Classes.Functions.CNumber(table[table.Count - 1, "#HourValue"]);
                    }
                    // The variable code is written on every row, whichever branch ran.
                    table[table.Count - 1, "#VriblCode"] = reader.GetString("VariablesCode_sx");
                }
            }
            return table;
        }

        /// <summary>
        /// Builds the formula tokens offered to the user, each paired with a translated label. "FD"
        /// always comes first. OnlyDate drops the attendance, overtime, sales and bond tokens, but
        /// keeps the two vacation totals and every entry read from the database.
        /// </summary>
        public static List<TowStringsValue> GetFunctions(bool OnlyDate)
        {
            List<TowStringsValue> list = new List<TowStringsValue>();
            list.Add(new TowStringsValue("FD", Dalratra.Classes.ProgramLanguage.Term("#PeriodFromDate")));
            if (!OnlyDate)
            {
                list.Add(new TowStringsValue("#nfmy", Dalratra.Classes.ProgramLanguage.Term("#NewYearMonth")));
                list.Add(new TowStringsValue("#wrkng", Dalratra.Classes.ProgramLanguage.Term("#WorkingDaysInPeriod")));
                list.Add(new TowStringsValue("#restDas", Dalratra.Classes.ProgramLanguage.Term("#RestDaysInPeriod")));
                list.Add(new TowStringsValue("#offDs", Dalratra.Classes.ProgramLanguage.Term("#OfficialVacationDays")));
                list.Add(new TowStringsValue("#paid", Dalratra.Classes.ProgramLanguage.Term("#PaidVacations")));
                list.Add(new TowStringsValue("#unpaid", Dalratra.Classes.ProgramLanguage.Term("#UnpaidVacations")));
                list.Add(new TowStringsValue("#days", Dalratra.Classes.ProgramLanguage.Term("#AttendanceCount")));
                list.Add(new TowStringsValue("#hours", Dalratra.Classes.ProgramLanguage.Term("#AttendanceHours")));
                list.Add(new TowStringsValue("#check", Dalratra.Classes.ProgramLanguage.Term("#CheckInCount")));
                list.Add(new TowStringsValue("#overtime", Dalratra.Classes.ProgramLanguage.Term("#OverTime")));
                list.Add(new TowStringsValue("#officialOverTime", Dalratra.Classes.ProgramLanguage.Term("#OfficialOverTime")));
                list.Add(new TowStringsValue("#overTimeByYear", Dalratra.Classes.ProgramLanguage.Term("#OverTimeByYear")));
                list.Add(new TowStringsValue("#missingDays", Dalratra.Classes.ProgramLanguage.Term("#MissingDays")));
                list.Add(new TowStringsValue("#missingHours", Dalratra.Classes.ProgramLanguage.Term("#MissingHours")));
                list.Add(new TowStringsValue("#late", Dalratra.Classes.ProgramLanguage.Term("#LateDays")));
                list.Add(new TowStringsValue("#otherLate", Dalratra.Classes.ProgramLanguage.Term("#OtherLate")));
                list.Add(new TowStringsValue("#lateHours", Dalratra.Classes.ProgramLanguage.Term("#LateHours")));
                list.Add(new TowStringsValue("#earlyLeave", Dalratra.Classes.ProgramLanguage.Term("#EarlyLeaveHours")));
                list.Add(new TowStringsValue("#extraDays", Dalratra.Classes.ProgramLanguage.Term("#ExtraDays")));
                list.Add(new TowStringsValue("#extraDaysHours", Dalratra.Classes.ProgramLanguage.Term("#ExtraDaysHours")));
                list.Add(new TowStringsValue("#extraReplacement", Dalratra.Classes.ProgramLanguage.Term("#ExtraReplacements")));
                list.Add(new TowStringsValue("#empGrp", Dalratra.Classes.ProgramLanguage.Term("#EmployeeGroups")));
                list.Add(new TowStringsValue("#sales", Dalratra.Classes.ProgramLanguage.Term("#SaleTotal")));
                list.Add(new TowStringsValue("#salesPercent", Dalratra.Classes.ProgramLanguage.Term("#SalePercent")));
                list.Add(new TowStringsValue("#salesLeaders", Dalratra.Classes.ProgramLanguage.Term("#LeadersSales")));
                list.Add(new TowStringsValue("#bond", Dalratra.Classes.ProgramLanguage.Term("#BondDetails")));
            }
            list.Add(new TowStringsValue("#vct1", Dalratra.Classes.ProgramLanguage.Term("#TotalVacation1")));
            list.Add(new TowStringsValue("#vct2", Dalratra.Classes.ProgramLanguage.Term("#TotalVacation2")));
            Dalratra.Classes.TBReader reader = Dalratra.Classes.Functions.GetTBReader("Select * from EmployeesVacationsTypes", DataAccessingType.Regular);
            while (reader.Read())
            {
                // Each vacation type adds two tokens: "#qrt" plus the id with "_b", and "#qrt"
                // plus the id alone. They are told apart only by that suffix.
                list.Add(new TowStringsValue("#qrt" + reader.GetString("EmployeesVacationsTypesID") + "_b", "" + reader.GetString("EmployeesVacationsTypesName_tx") + " - " + Dalratra.Classes.ProgramLanguage.Term("#Quarter")));
                list.Add(new TowStringsValue("#qrt" + reader.GetString("EmployeesVacationsTypesID"), "" + reader.GetString("EmployeesVacationsTypesName_tx") + " - " + Dalratra.Classes.ProgramLanguage.Term("#QuarterAmount")));
            }
            // Administration card items are listed only when the AdministrationActionsCards option
            // is set. They are filtered by that category and written as "<i=" plus the id plus
            // ">".
            string guidOption = DatabaseProperties.GetGuidOption("AdministrationActionsCards");
            if (!Dalratra.Classes.Functions.NoText(guidOption))
            {
                string condition = Dalratra.Classes.DatabaseValues.CategoriesCondition(guidOption, "c");
                reader = Dalratra.Classes.Functions.GetTBReader("Select * from v_EmpPtrTm  Where " + condition, DataAccessingType.Regular);
                while (reader.Read())
                {
                    list.Add(new TowStringsValue("<i=" + reader.GetString("v_EmpPtrTmID") + ">", reader.GetString("T")));
                }
            }
            // Operation types flagged Speedometer_bo are always listed. Their tokens end in "?"
            // where card tokens end in ">".
            reader = Dalratra.Classes.Functions.GetTBReader("Select * from v_EmpOprTyp  Where Speedometer_bo=1", DataAccessingType.Regular);
            while (reader.Read())
            {
                list.Add(new TowStringsValue("<i=" + reader.GetString("v_EmpOprTypID") + "?", reader.GetString("T") + " - " + Dalratra.Classes.ProgramLanguage.Term("#Value")));
            }
            return list;
        }

        /// <summary>
        /// For each extra info, "#HmwrkAm" in its query is replaced by CalculatedSalary as text,
        /// and the result is expanded into a list of queries. A null list adds nothing.
        /// </summary>
        public static List<ThreeStringsAndInt> GetEmployeeExtraInfos(string EmpID, double FD, double TD, double CalculatedSalary)
        {
            List<ThreeStringsAndInt> list = new List<ThreeStringsAndInt>();
            foreach (ThreeStringsAndInt Sai in GetEmployeeExtraInfos(EmpID))
            {
                List<string> queryList = Dalratra.Forms.Reports.ReportsTools.GetQuery(Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(Sai.Value2, "#HmwrkAm", CalculatedSalary.ToString()), EmpID, FD, TD, (List<TowStringsValue>) null, (Form) null, true);
                if (queryList != null)
                {
                    // Several queries are each run and summed, and the total is stored with a
                    // leading "Q". Queries giving 100 and 50 store "Q150". A single query is kept
                    // as SQL text, and an empty list adds nothing.
                    if (queryList.Count > 1)
                    {
                        double num = 0.0;
                        foreach (string str in queryList)
                        {
                            string Q = str;
                            num += Dalratra.Classes.Functions.GetNumber(Q, DataAccessingType.Regular);
                        }
                        list.Add(new ThreeStringsAndInt(Sai.Value1, "Q" + num.ToString(), Sai.Value3, Sai.Number));
                    }
                    else
                    {
                        foreach (string str2 in queryList)
                        {
                            string str3 = str2;
                            list.Add(new ThreeStringsAndInt(Sai.Value1, str3, Sai.Value3, Sai.Number));
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Returns nothing unless the AdministrationActionsCards option is set. Rows must have a
        /// code beginning "EmpArr", and the extra field's agent or card must match the card row, or
        /// be null.
        /// </summary>
        public static List<ThreeStringsAndInt> GetEmployeeExtraInfos(string Ag)
        {
            List<ThreeStringsAndInt> list = new List<ThreeStringsAndInt>();
            string guidOption = DatabaseProperties.GetGuidOption("AdministrationActionsCards");
            if (!Dalratra.Classes.Functions.NoText(guidOption))
            {
                string str2 = string.Concat(new string[] { "Select TableCode_tx, Query_tx Value2, E.Number_nm Value4, E.SheetType_nm From EmployeesExtraFields E, v_EmpPtrTm PTM Where Employee_guAgent = '", SqlText(Ag), "' And (E.Agent_guAgent is null or E.Agent_guAgent = PTM.Creator_guEmpDta) And (E.v_EmpPtrTm_guEmPtrT is null or E.v_EmpPtrTm_guEmPtrT = PTM.v_EmpPtrTmID) And (TableCode_tx Like 'EmpArr%' ) And PTM.Categories_gu = '", SqlText(guidOption), "' Order by TableCode_tx, Type_nm" });
                Dalratra.Classes.TBReader tBReader = Dalratra.Classes.Functions.GetTBReader(str2, DataAccessingType.Regular);
                while (tBReader.Read())
                {
                    // Each entry carries the token "<i=code>", the query (or "" when empty),
                    // Number_nm read as text, and the sheet type number.
                    ThreeStringsAndInt item = new ThreeStringsAndInt("<i=" + tBReader.GetString("TableCode_tx") + ">", Dalratra.Classes.Functions.NoText(tBReader["Value2"]) ? "" : tBReader.GetString("Value2"), tBReader.GetString("Value4"), tBReader.GetInt("SheetType_nm"));
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Uses the same card join as GetEmployeeExtraInfos, but filters by
        /// EmployeesDataID_guEmpDta and keeps only Type_nm 1 or 3.
        /// </summary>
        public static List<TowStringsValue> GetEmployeeExtras(string Ag)
        {
            List<TowStringsValue> list = new List<TowStringsValue>();
            string guidOption = DatabaseProperties.GetGuidOption("AdministrationActionsCards");
            if (!Dalratra.Classes.Functions.NoText(guidOption))
            {
                Dalratra.Classes.TBReader tBReader = Dalratra.Classes.Functions.GetTBReader(string.Concat(new string[] { "Select TableCode_tx, Value_tx From EmployeesExtraFields E, v_EmpPtrTm PTM Where EmployeesDataID_guEmpDta = '", SqlText(Ag), "' And (E.Agent_guAgent is null or E.Agent_guAgent = PTM.Creator_guEmpDta) And (E.v_EmpPtrTm_guEmPtrT is null or E.v_EmpPtrTm_guEmPtrT = PTM.v_EmpPtrTmID) And (TableCode_tx Like 'EmpArr%') And (Type_nm = 1 or Type_nm = 3) And PTM.Categories_gu = '", SqlText(guidOption), "' Order by TableCode_tx, Type_nm" }), DataAccessingType.Regular);
                while (tBReader.Read())
                {
                    // An empty value is stored as the literal text NULL, so the pair always has
                    // text to substitute for its token.
                    TowStringsValue item = new TowStringsValue("<i=" + tBReader.GetString("TableCode_tx") + ">", Dalratra.Classes.Functions.NoText(tBReader["Value_tx"]) ? "NULL" : tBReader.GetString("Value_tx"));
                    list.Add(item);
                }
            }
            return list;
        }

        /// <summary>
        /// Only rows with the exact code 'EmpArr$' are read. Their span must cover the whole
        /// period: start through icf_Ec on or before FDt, and end on or after TDt.
        /// </summary>
        public static List<Dalratra.Classes.ValuesCollections> GetContractedOverTime(string Emp, double FDt, double TDt)
        {
            List<Dalratra.Classes.ValuesCollections> list = new List<Dalratra.Classes.ValuesCollections>();
            Dalratra.Classes.TBReader tBReader = Dalratra.Classes.Functions.GetTBReader(string.Concat(new string[] { "Select TableCode_tx, Query_tx Value2, FrequencyText_vc as FrequentTime, Amount_nm From EmployeesExtraFields E,v_EmpPtrTm PTM Where Employee_guAgent = '", SqlText(Emp), "' and icf_Ec(FromDate_dt) <= ", FDt.ToString(), "  and icf_Ec(ToDate_dt) >= ", TDt.ToString(), " and (Agent_guAgent is null or Agent_guAgent=PTM.Creator_guEmpDta) And (E.v_EmpPtrTm_guEmPtrT is null or E.v_EmpPtrTm_guEmPtrT = PTM.v_EmpPtrTmID) And TableCode_tx = 'EmpArr$' order by TableCode_tx, Type_nm" }), DataAccessingType.Regular);
            while (tBReader.Read())
            {
                Dalratra.Classes.ValuesCollections item = new Dalratra.Classes.ValuesCollections();
                item.Name = tBReader.GetString("v_EmpPtrTm");
                // The text is the row's query with each "#check" replaced by its frequency text.
                // Table code and amount travel as named values.
                item.Text = tBReader.GetString("Query_tx").Replace("#check", tBReader.GetString("FrequentTime"));
                item.Items.Add(new SingleValue("TableCode_tx", ValueType.Text, tBReader["TableCode_tx"]));
                item.Items.Add(new SingleValue("Amount_nm", ValueType.Number, tBReader["Amount_nm"]));
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Returns the empty default ("", "", "", 0) unless the employee's position has
        /// SalaryType_nm 2.
        /// </summary>
        public static Strings4Doubles3 GetHourSalaryOfEmployee(string Emp, double HSc)
        {
            Strings4Doubles3 doubles = new Strings4Doubles3("", "", "", 0.0);
            string str = Dalratra.Classes.Functions.GetString(string.Concat("Select Position_guEmDPs From EmployeesData Where EmployeesDataID = '", SqlText(Emp), "'"), DataAccessingType.Regular);
            if (Dalratra.Classes.Functions.NoText(str))
            {
                return doubles;
            }
            int num = (int) Dalratra.Classes.Functions.GetNumber(string.Concat("Select SalaryType_nm From EmployeesPositions Where EmployeesPositionsID =  '", SqlText(str), "'"), DataAccessingType.Regular);
            if (num == 2)
            {
                // Takes the first salary-info row whose Variables_bo equals HSc, ordered by
                // AvoidTax_bo. The result is HSc times the rate from
                // GetValueFromAdministrationCard; for example, HSc 1 at rate 12.5 gives 12.5. No
                // row gives 0 under the "#*HourSalary" name.
                Dalratra.Classes.TBReader tBReader = Dalratra.Classes.Functions.GetTBReader(string.Concat(new string[] { "Select * From v_EmploySlrInfo Where EmployeesDataID='", SqlText(Emp), "' And Variables_bo = ", HSc.ToString(), " Order By AvoidTax_bo" }), DataAccessingType.Regular);
                double num2 = 0.0;
                if (tBReader.Read())
                {
                    num2 = GetValueFromAdministrationCard(Emp, tBReader);
                }
                return new Strings4Doubles3("#*HourSalary", "", "", HSc * num2);
            }
            return doubles;
        }

        /// <summary>
        /// Collects the employee's additions and deductions as named value collections. Each may
        /// carry an amount and a day-based breakdown. Dates of 2 or less are treated as unset and
        /// add no bound.
        /// </summary>
        public static List<Dalratra.Classes.ValuesCollections> GetAdditions_Deductions(string Agnt, double FDate, double TDate)
        {
            object[] objArray1;
            List<Dalratra.Classes.ValuesCollections> list = new List<Dalratra.Classes.ValuesCollections>();
            string q = string.Concat("Select TableCode_tx, Query_tx, Amount_nm, AdditionOrDeduction_bo, NamesText_tx, Cur_sx, AllMonths_bo, AmountMonths_nm, Constant_nm, StartDate_dt, EndDate_dt From EmployeesExtraFields E, v_EmpPtrTm PTM Where (Agent_guAgent is null or Agent_guAgent = PTM.Creator_guEmpDta) And (E.v_EmpPtrTm_guEmPtrT is null or E.v_EmpPtrTm_guEmPtrT = PTM.v_EmpPtrTmID) And AdditionOrDeduction_bo>0 And Employee_guAgent = '", SqlText(Agnt), "'");
            // With both bounds set, the test keeps entries that overlap the period: they end on or
            // after FDate and start before TDate + 1.
            if (FDate > 2.0)
            {
                q = string.Concat(q, " And icf_Ec(ToDate_dt)>=", FDate.ToString());
            }
            if (TDate > 2.0)
            {
                objArray1 = new object[] { q, " And icf_Ec(FromDate_dt)<", (TDate + 1.0).ToString() };
                q = string.Concat(objArray1);
            }
            Dalratra.Classes.TBReader tBReader = Dalratra.Classes.Functions.GetTBReader(q, DataAccessingType.Regular);
            while (tBReader.Read())
            {
                Dalratra.Classes.ValuesCollections item = null;
                q = tBReader.GetString("Query_tx");
                // A positive Constant_nm wraps the query as "Select <query> as Amount_nm" followed
                // by the constant's text.
                if (tBReader.GetDouble("Constant_nm") > 0.0)
                {
                    q = string.Concat("Select ", q, " as Amount_nm", tBReader.GetString("Constant_nm"));
                }
                q = Dalratra.Forms.Reports.ReportsTools.GetQuery(q, Agnt, FDate, TDate, GetEmployeeExtras(Agnt));
                // A stored non-zero Amount_nm wins. The query is run only when the stored amount
                // is zero.
                double num = tBReader.GetDouble("Amount_nm");
                if (!Dalratra.Classes.Functions.NoText(q) || (num != 0.0))
                {
                    if (num == 0.0)
                    {
                        num = Dalratra.Classes.Functions.GetNumber(q, DataAccessingType.Regular);
                    }
                    if (num != 0.0)
                    {
                        // The WHERE clause keeps only rows with AdditionOrDeduction_bo above zero,
                        // so this branch runs for every row reaching it. Every amount is therefore
                        // negated; 50 is stored as -50.
                        if (tBReader.GetInt("AdditionOrDeduction_bo") > 0)
                        {
                            num *= -1.0;
                        }
                        item = new Dalratra.Classes.ValuesCollections();
                        item.Name = Dalratra.Classes.ProgramLanguage.Term(tBReader.GetString("TableCode_tx"));
                        item.Text = string.Concat(Dalratra.Classes.ProgramLanguage.Term(tBReader.GetString("NamesText_tx")), " ", tBReader.GetString("Cur_sx"));
                        item.Items.Add(new SingleValue("Amount_nm", ValueType.Number, num));
                    }
                }
                // The entry's dates are clipped to the period, and the days counted inclusively.
                // Start 45005 and end 45040 in the period 45000..45030 give 45005..45030, or 26
                // days. With TDate unset at 0, the end clips to 0 and the count goes negative, so
                // nothing is added.
                if ((tBReader["StartDate_dt"] is DateTime) && (tBReader["EndDate_dt"] is DateTime))
                {
                    int num2 = (int) Dalratra.Classes.Functions.GetDateValue((DateTime) tBReader["StartDate_dt"]);
                    int num3 = (int) Dalratra.Classes.Functions.GetDateValue((DateTime) tBReader["EndDate_dt"]);
                    if (num2 < FDate)
                    {
                        num2 = (int) FDate;
                    }
                    if (num3 > TDate)
                    {
                        num3 = (int) TDate;
                    }
                    int num4 = (num3 + 1) - num2;
                    if (num4 > 0)
                    {
                        // A row whose amount was zero still gets a collection here when it has
                        // days in the period.
                        if (item == null)
                        {
                            item = new Dalratra.Classes.ValuesCollections();
                            item.Name = Dalratra.Classes.ProgramLanguage.Term(tBReader.GetString("TableCode_tx"));
                            item.Text = string.Concat(Dalratra.Classes.ProgramLanguage.Term(tBReader.GetString("NamesText_tx")), " ", tBReader.GetString("Cur_sx"));
                        }
                        item.Items.Add(new SingleValue("#NumOfDys", ValueType.Number, num4));
                        // The daily amount comes from Constant_nm expanded as a query and is
                        // negated in the same way. #dayAmntT is days times daily, so 26 days at -4
                        // give -104.
                        q = Dalratra.Forms.Reports.ReportsTools.GetQuery(tBReader.GetString("Constant_nm"), Agnt, FDate, TDate, GetEmployeeExtras(Agnt));
                        if (!Dalratra.Classes.Functions.NoText(q))
                        {
                            num = Dalratra.Classes.Functions.GetNumber(q, DataAccessingType.Regular);
                            if (tBReader.GetInt("AdditionOrDeduction_bo") > 0)
                            {
                                num *= -1.0;
                            }
                            item.Items.Add(new SingleValue("#dayAmnt", ValueType.Number, num));
                            item.Items.Add(new SingleValue("#dayAmntT", ValueType.Number, num4 * num));
                        }
                    }
                }
                // Rows that gave neither a non-zero amount nor a positive day count are left out.
                if (item != null)
                {
                    list.Add(item);
                }
            }
            return list;
        }

        public static string EmployeesGroupGuide
        {
            get
            {
                // When the option is not stored, the default "34," is used. UpdateEmployeeProperty
                // writes this text into the extra field.
                return DatabaseProperties.GetXtrStrinOption("EmployeeGroupsGuide", "34,");
            }
        }

        public static string GetSourceCondition(List<string> RpSources, string Fld)
        {
            return "";
        }

        /// <summary>
        /// Rd must be on a salary-info row. When AccountsTree_tx is empty, or SlryTpe_nm is not 1,
        /// 2 or 3, Rt is returned as a number.
        /// </summary>
        public static double GetValueFromAdministrationCard(string Agent, Dalratra.Classes.TBReader Rd)
        {
            if (!Dalratra.Classes.Functions.NoText(Rd["AccountsTree_tx"]))
            {
                // Otherwise, "a" plus Rt gets the suffix ".Mm", ".Hr" or ".Dy" for SlryTpe_nm 1, 2
                // or 3. The text returned by GetString for the second statement is appended, and
                // the joined text is evaluated by GetNumber.
                string str = "a" + Rd.GetString("Rt");
                switch (Rd.GetInt("SlryTpe_nm"))
                {
                    case 1:
                        str = str + ".Mm";
                        break;

                    case 2:
                        str = str + ".Hr";
                        break;

                    case 3:
                        str = str + ".Dy";
                        break;

                    default:
                        return Rd.GetDouble("Rt");
                }
                str = str + Dalratra.Classes.Functions.GetString(string.Concat(new string[] { "a", Rd.GetString("AccountsTree_tx"), " From v_EmpPtrTm Where Creator_guEmpDta='", SqlText(Agent), "'" }), DataAccessingType.Regular);
                return Dalratra.Classes.Functions.GetNumber(str, DataAccessingType.Regular);
            }
            return Rd.GetDouble("Rt");
        }

        /// <summary>
        /// The result is a plain concatenation. MergeShifts picks "_Mrg" or "_Spmrg", and
        /// WInstlmnts becomes 1 or 0. With employee "E", FD 45000, TD 45030, merged and no
        /// instalments, the text is "Tmpr1QrTvRmc_MrgEcEv45000 and 45030 and Instalments_bo =0v".
        /// </summary>
        public static string GeneralAttendanceTotals(int FD, int TD, List<string> RpSources, string SectionID, string EmployeeID, string ExtraFields, bool WInstlmnts, bool MergeShifts)
        {
            object[] textArgs = new object[] { "Tmpr1QrTvRmc", MergeShifts ? "_Mrg" : "_Spmrg", "Ec", EmployeeID, "v", FD, " and ", TD, " and Instalments_bo =", WInstlmnts ? 1 : 0, "v" };
            return string.Concat(textArgs);
        }

        /// <summary>
        /// Selects the employee's standard variables inside FD..TD whose code is one of the listed
        /// terms, each with a leading ".". The terms pass through ProgramLanguage.Term, so the
        /// codes matched follow the current program language.
        /// </summary>
        public static string GeneralAttendanceStatement(int FD, int TD, List<string> RpSources, string SectionID, string EmployeeID, string ExtraFields)
        {
            object[] textArgs = new object[] { 
                "Select VariablesCode_sx, Description_tx from EmployeesAttendanceVariables Where StandardVariable_BN=1 And Employee_guAgent='", SqlText(EmployeeID), "' And FromDate_dt>=", FD, " And ToDate_dt<=", TD, " And VariablesCode_sx In ('.", Dalratra.Classes.ProgramLanguage.Term("#LoadInCurrentSection"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#Num"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#Constant"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#Date"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#Checkin"), "', '.", 
                Dalratra.Classes.ProgramLanguage.Term("#Out"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#RestDay"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#HolDays"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#VctType"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#OnlyHourly"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#AutomatedVacation"), "', '.", Dalratra.Classes.ProgramLanguage.Term("#v_HrlyAtt"), 
                "')"
             };
            return string.Concat(textArgs);
        }

        /// <summary>
        /// Runs only the member-type update from UpdateEmployeeProperty, leaving Property_tx as it
        /// is.
        /// </summary>
        public static void PrepareEmployeeCardForView()
        {
            Dalratra.Classes.Functions.ExcuteThis("Update ExtraFields Set MemberType_bo = 1 Where GlobalIdentifier = 'AGENTS_SLRCRDFLD'");
        }

        /// <summary>
        /// The DiscountsExtras instance is not kept; whatever it attaches to the grid and form is
        /// set up in its constructor.
        /// </summary>
        public static void AddDiscountsExtrasLock(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _tv, Dalratra.Forms.InheritsDalratra.DataForm Frm)
        {
            new DiscountsExtras(_tv, Frm);
        }

        /// <summary>
        /// Uses the same constructor as AddDiscountsExtrasLock, then calls PrepareForInsurance on
        /// the new instance.
        /// </summary>
        public static void AddInsuranceLock(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid _tv, Dalratra.Forms.InheritsDalratra.DataForm Frm)
        {
            new DiscountsExtras(_tv, Frm).PrepareForInsurance();
        }

        /// <summary>
        /// Takes one of three query paths. A positive Dv reads one device's received data.
        /// Otherwise, the view v_EmpRec is used when any of three named ExtraField rows exist; if
        /// none exist, the raw received data for the single day Dv is used.
        /// </summary>
        public static Dalratra.Classes.TBReader GetAttendanceFromSignedFingers(string Sft, string FingerFld, int Dv, string AgCnd, bool CheckForShift)
        {
            string Query = "";
            string Condition = "";
            string TypeQuery;
            string ShiftColumn;
            string[] textArgs;
            if (Dv > 0)
            {
                // Joins on finger number for device Dv and shift Sft, or "Shift_gu = NULL" when
                // Sft is empty. CheckForShift chooses which column is returned beside the finger
                // data.
                textArgs = new string[] { "Select TblDvs.Finger_nm, TblEmps.AttendanceNumber, TblDvs.UserType, WhenCreated_dt, ", CheckForShift ? "ParentShift_guV_ShftFndngA" : "Id_guV_Dvts", "  From ReceivedData TblDvs, TransferedData TblEmps, Devices Dvs Where Dvs.DeviceID = TblDvs.SourceNumber And TblDvs.SourceNumber = ", Dv.ToString(), " And TblDvs.Shift_gu = ", Dalratra.Classes.Functions.NoText(Sft) ? "NULL" : string.Concat("'", SqlText(Sft), "'"), " And TblDvs.Finger_nm=TblEmps.Finger_nm" };
                Query = string.Concat(textArgs);
                if (!Dalratra.Classes.Functions.NoText(AgCnd))
                {
                    // Here AgCnd may be null or empty and is skipped by NoText. When present,
                    // InputIdentifier_vc in it is renamed to vr.ItrTpe_nm before it is appended.
                    Condition = string.Concat(" ", AgCnd.Replace("InputIdentifier_vc", "vr.ItrTpe_nm"));
                    Query = string.Concat(Query, " And", Condition);
                }
                return Dalratra.Classes.Functions.GetTBReader(Query, DataAccessingType.Regular);
            }
            // TypeQuery uses an empty section, so its script always resolves to the default 'a'.
            // The day number comes from the GetNumber call on the bracketed Dv.
            TypeQuery = GetCustomAttTypeByDay("", (int) Dalratra.Classes.Functions.GetNumber(string.Concat("[", Dv, "]"), DataAccessingType.Regular));
            if (Dalratra.Classes.Functions.GetNumber("Select COUNT(*) from ExtraField where (Name_vc='SalaryCard') or (Name_vc= 'EmployeeOfTheMonth') or (Name_vc='Admission')", DataAccessingType.None) > 0.0)
            {
                // Counts the named ExtraField rows with DataAccessingType.None; any non-zero count
                // selects the view-based query. Its rows must start on or after the employee's
                // MaxForwardAttendanceDays.
                ShiftColumn = string.Concat(",", CheckForShift ? "ParentShift_guV_ShftFndngA" : "NULL", " as Shift_gu");
                textArgs = new string[] { "Select vr.Employee_guAgent, vr.FromDate_dt", ShiftColumn, " From v_EmpRec vr Where vr.FromDate_dt >= (Select MaxForwardAttendanceDays from v_EmpPrT Where EmployeesDataID_guEmpDta = vr.Employee_guAgent)", !Dalratra.Classes.Functions.NoText(AgCnd) ? string.Concat(" And (", AgCnd, ")") : "", " ", TypeQuery, " Order By WhenCreated_dt" };
                Query = string.Concat(textArgs);
            }
            else
            {
                // The window is the single day Dv: WhenCreated_dt through icf_Ec from Dv up to,
                // but not including, Dv + 1. It is repeated for user types 0 to 3.
                Condition = string.Concat(" And icf_Ec(WhenCreated_dt) >= ", Dv.ToString(), " And icf_Ec(WhenCreated_dt) < ", (Dv + 1).ToString());
                if (Dalratra.Classes.Functions.NoText(Sft))
                {
                    Sft = "NULL";
                }
                else
                {
                    Sft = string.Concat("'", SqlText(Sft), "'");
                }
                // AgCnd must not be null here, because Trim is called on it. Non-empty text not
                // already starting with AND is wrapped as " And (...)".
                if ((AgCnd.Trim().Length > 0) && !AgCnd.Trim().ToUpper().StartsWith("AND"))
                {
                    AgCnd = string.Concat(" And (", AgCnd, ")");
                }
                // FingerFld is the received-data column matched to TblEmps.AttendanceNumber, and
                // it is inserted as given. Rows come back in WhenCreated_dt order.
                textArgs = new string[] { "Select TblDvs.Finger_nm, TblEmps.AttendanceNumber, TblDvs.UserType, WhenCreated_dt, ", Sft, " as Shift_gu From ReceivedData TblDvs, TransferedData TblEmps Where TblDvs.", FingerFld, "=TblEmps.AttendanceNumber ", AgCnd, " And ((TblDvs.UserType = 0", Condition, ") Or (TblDvs.UserType = 1", Condition, ") Or (TblDvs.UserType = 2", Condition, ") Or (TblDvs.UserType = 3", Condition, ")) ", TypeQuery, " Order By WhenCreated_dt" };
                Query = string.Concat(textArgs);
            }
            return Dalratra.Classes.Functions.GetTBReader(Query, DataAccessingType.Regular);
        }

        /// <summary>
        /// Reads the import definition for Gd, asks the user for the file location, then inserts
        /// one attendance row per usable line. It returns true only after a full import. Cancelling
        /// the location prompt returns false without a message. Every other failure shows the
        /// ReadFromFileIssue message.
        /// </summary>
        public static bool ImportLogFromType(string Gd, bool DltOldData, string DeviceName)
        {
            Dalratra.Classes.TBReader reader = Dalratra.Classes.Functions.GetTBReader(string.Concat("Select * from EmployeesXtraFingerPrintsTypes Where EmployeesXtraFingerPrintsTypesID = '", SqlText(Gd), "'"), DataAccessingType.Regular);
            if (reader.Read())
            {
                string str = reader.GetString("DefaultFileLocation_tx");
                string str2 = reader.GetString("Separator_tx");
                string str3 = reader.GetString("DefaultDateAndTimeFormat_tx");
                StringAndBool srs2 = Dalratra.Classes.Functions.InpuBox("#ChooseImportLocation", "#ChooseImportLocation", str, Dalratra.Forms.Tools.Messages.ValueType.Location);
                if (!srs2.BoolValue)
                {
                    return false;
                }
                // All rows are read (RwsCount 0). The file must give at least one row and more
                // than one column.
                Dalratra.Classes.yDataTable yDt = ReadLogFile(srs2.StringValue, str2, 0);
                if (((yDt != null) && (yDt.Count != 0)) && (yDt.ColsCount > 1))
                {
                    List<IntAndString> fngrs = new List<IntAndString>();
                    reader = Dalratra.Classes.Functions.GetTBReader(string.Concat("Select * from EmployeesXtraFingerPrints_Data Where EmployeesXtraFingerPrints_Data_guEmXpFgrPs_Data = '", SqlText(Gd), "'"), DataAccessingType.Regular);
                    // The field map must have at least two entries, each a column index with a
                    // code such as PM, IH or DMT, or nothing is imported.
                    if (reader.Count >= 2)
                    {
                        while (reader.Read())
                        {
                            fngrs.Add(new IntAndString(reader.GetInt("FieldIndex_nm"), reader.GetString("FieldValue_tx")));
                        }
                        // Old automated rows are deleted only after the file and map have passed
                        // their checks, so a failed read leaves them in place.
                        if (DltOldData)
                        {
                            Dalratra.Classes.Functions.ExcuteThis("Delete from EmployeesAttendance_TopEmployee Where IsAutomated_b=1");
                        }
                        int num6 = yDt.Count - 1;
                        for (int i = 0; i <= num6; i++)
                        {
                            TowIntAndDate num3 = FillTowArrayData(yDt, i, fngrs, str3);
                            // A row is inserted only when it has a positive finger number and a
                            // date that could be built. Blank or malformed lines are skipped
                            // without a message.
                            if ((num3.FirstNumber > 0) && num3.Date.HasValue)
                            {
                                // The values are SecondNumber, FirstNumber, the date value and the
                                // device name with apostrophes doubled. InsertValues pairs them
                                // with the column text given beside them.
                                object[] valueArray = new object[] { num3.SecondNumber.ToString(), ",", num3.FirstNumber.ToString(), ",", Dalratra.Classes.Functions.GetDateValue(num3.Date.Value), ",'", DeviceName.Replace("'", "''"), "'" };
                                Dalratra.Classes.Functions.InsertValues(0x73, "~InsertUserId,DevId,Tme,DevName,GuidOption", string.Concat(valueArray), true);
                            }
                        }
                        Dalratra.Classes.Functions.MsgBox("$#ProcessSucceeded");
                        return true;
                    }
                }
            }
            Dalratra.Classes.Functions.MsgBox("$#ReadFromFileIssue");
            return false;
        }

        public static void PrepareForCalcReport()
        {
            // Removes all rows with Dm above 1, passing 600 as the second argument to ExcuteThis.
            string str = "Delete from AttendanceCalculate Where Dm >1";
            Dalratra.Classes.Functions.ExcuteThis(str, 600);
        }

        /// <summary>
        /// Maps one table row to a finger number, a second number and an optional date-time, using
        /// the field map. A later mapping for the same code overwrites an earlier one.
        /// </summary>
        private static TowIntAndDate FillTowArrayData(Dalratra.Classes.yDataTable yDt, int I, List<IntAndString> fngrs, string Frmt)
        {
            TowIntAndDate result = new TowIntAndDate(0, 0, null);
            List<int> numArray;
            ThreeIntsAndString? nullable = null;
            ThreeIntsAndString? nullable2 = null;
            foreach (IntAndString Ins2 in fngrs)
            {
                switch (Ins2.StringValue.ToUpper())
                {
                    // PM fills FirstNumber and IH fills SecondNumber. Each cell is read through
                    // EnCoding.Val and cast to int.
                    case "PM":
                        result.FirstNumber = (int) Dalratra.Classes.EnCoding.Val(yDt[I][(object) Ins2.IntValue]);
                        break;

                    case "IH":
                        result.SecondNumber = (int) Dalratra.Classes.EnCoding.Val(yDt[I][(object) Ins2.IntValue]);
                        break;

                    // DMT takes a cell with date and time. For "12/3/4-8:15:30" with format
                    // "D/M/Y", the date becomes year 4, month 3, day 12, and the time 8:15:30. The
                    // date's first three numbers are arranged by the format, and the last three
                    // are taken as hour, minute and second.
                    case "DMT":
                        numArray = PrepareRecordIds(yDt[I][(object) Ins2.IntValue], 6);
                        nullable = new ThreeIntsAndString?(AssigDateTimeValues(Frmt, numArray[0], numArray[1], numArray[2]));
                        nullable2 = new ThreeIntsAndString?(new ThreeIntsAndString(numArray[numArray.Count - 3], numArray[numArray.Count - 2], numArray[numArray.Count - 1], ""));
                        break;

                    // DD fills the time slot from the first three numbers arranged by the format.
                    // The date slot gets the last three numbers, taken as year, month and day in
                    // that order.
                    case "DD":
                        numArray = PrepareRecordIds(yDt[I][(object) Ins2.IntValue], 6);
                        nullable2 = new ThreeIntsAndString?(AssigDateTimeValues(Frmt, numArray[0], numArray[1], numArray[2]));
                        nullable = new ThreeIntsAndString?(new ThreeIntsAndString(numArray[numArray.Count - 3], numArray[numArray.Count - 2], numArray[numArray.Count - 1], ""));
                        break;

                    // DDS supplies only the date and DDM only the time, each from three numbers
                    // arranged by the format. Both must be present for a date to be built.
                    case "DDS":
                        numArray = PrepareRecordIds(yDt[I][(object) Ins2.IntValue], 3);
                        nullable = new ThreeIntsAndString?(AssigDateTimeValues(Frmt, numArray[0], numArray[1], numArray[2]));
                        break;

                    case "DDM":
                        numArray = PrepareRecordIds(yDt[I][(object) Ins2.IntValue], 3);
                        nullable2 = new ThreeIntsAndString?(AssigDateTimeValues(Frmt, numArray[0], numArray[1], numArray[2]));
                        break;
                }
            }
            // A date is attempted only when both parts exist and the year, month and day are all
            // positive. An impossible value, such as month 13 or hour 25, throws inside DateTime,
            // which is caught here. Date then stays null and ImportLogFromType skips the row.
            if ((((nullable.HasValue && nullable2.HasValue) && (nullable.Value.FirstNumber > 0)) && (nullable.Value.SecondNumber > 0)) && (nullable.Value.ThirdNumber > 0))
            {
                try
                {
                    result.Date = new DateTime?(new DateTime(nullable.Value.FirstNumber, nullable.Value.SecondNumber, nullable.Value.ThirdNumber, nullable2.Value.FirstNumber, nullable2.Value.SecondNumber, nullable2.Value.ThirdNumber));
                }
                catch
                {
                }
            }
            return result;
        }

        /// <summary>
        /// Splits the format on ':', '-', '/' and spaces, and reads only its first three parts. The
        /// first letter of each part, case-insensitive, picks the slot: Y for year, M for month, D
        /// for day. The value comes from the position: part 0 gets Yr, part 1 gets Mnth, and part 2
        /// gets D.
        /// </summary>
        private static ThreeIntsAndString AssigDateTimeValues(string Str, int Yr, int Mnth, int D)
        {
            ThreeIntsAndString str2 = new ThreeIntsAndString(0, 0, 0, "");
            List<string> list2 = new List<string>((Str ?? "").Split(new char[] { ':', '-', '/', ' ' }, StringSplitOptions.RemoveEmptyEntries));
            for (int i = 0; i < list2.Count; i++)
            {
                if (i > 2)
                {
                    continue;
                }
                // With format "D/M/Y" and arguments 12, 3, 4, the day gets 12, the month 3 and the
                // year 4. A part with any other first letter leaves its slot at 0, and
                // FillTowArrayData then rejects the date.
                int Part = (i == 0) ? Yr : ((i == 1) ? Mnth : D);
                switch (list2[i].Substring(0, 1).ToUpper())
                {
                    case "Y":
                        str2.FirstNumber = Part;
                        break;

                    case "M":
                        str2.SecondNumber = Part;
                        break;

                    case "D":
                        str2.ThirdNumber = Part;
                        break;
                }
            }
            return str2;
        }

        /// <summary>
        /// Converts each piece from PrepareRecord with EnCoding.Val, cast to int, and pads with
        /// zeros up to Mx. "12/3/4" with Mx 6 becomes [12, 3, 4, 0, 0, 0]. Longer lists are kept
        /// whole, so callers reading Count - 3 get the last three numbers.
        /// </summary>
        private static List<int> PrepareRecordIds(object B, int Mx)
        {
            List<string> list = PrepareRecord(B);
            List<int> list2 = new List<int>();
            foreach (string str in list)
            {
                list2.Add((int) Dalratra.Classes.EnCoding.Val(str));
            }
            while (list2.Count < Mx)
            {
                list2.Add(0);
            }
            return list2;
        }

        /// <summary>
        /// Splits the value on each character of the set in turn, case-sensitive, dropping empty
        /// pieces. "12h15m30s" becomes "12", "15" and "30". A space is not in the set, so "4 8"
        /// stays one piece. An empty value gives an empty list.
        /// </summary>
        private static List<string> PrepareRecord(object Rcrds)
        {
            List<string> list = new List<string>();
            if (Dalratra.Classes.Functions.NoText(Rcrds))
            {
                return list;
            }
            list.Add(Dalratra.Classes.Functions.CString(Rcrds));
            string str = "YMD:-/hms";
            // The set holds upper-case Y, M and D and lower-case h, m and s. An upper-case "H",
            // "S" or "T" in a cell does not split it.
            int num2 = str.Length - 1;
            for (int i = 0; i <= num2; i++)
            {
                char A = str[i];
                List<string> list2 = new List<string>();
                // The current pieces are copied out and the list is cleared, so each separator
                // acts on every piece produced by the previous ones.
                foreach (string str2 in list)
                {
                    list2.Add(str2);
                }
                list.Clear();
                foreach (string str3 in list2)
                {
                    foreach (string str4 in str3.Split(new char[] { A }))
                    {
                        if (!Dalratra.Classes.Functions.NoText(str4))
                        {
                            list.Add(str4);
                        }
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Doubles every apostrophe so a value can sit inside a single-quoted SQL literal, so
        /// "it's" becomes "it''s". Null stays null, and the callers' string.Concat writes it as
        /// nothing.
        /// </summary>
        private static string SqlText(string Vl)
        {
            return Vl == null ? null : Vl.Replace("'", "''");
        }
    }
}
