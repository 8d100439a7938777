/*
 * Helpers for the Functions class. AllmyDatabases and RecentFiles build small two-column and
 * four-column DataTables, taken from the server's master catalogue and from a per-user registry
 * key. RecentFiles also records the last opened database and user in Statics. GetConnectionString
 * turns ProgramProperties.ConnectionDetails into a SQL Server connection string. The rest are
 * value checks and fallback pickers that treat null, blank text, zero or an empty colour as "no
 * value"; GetNameIDFromText fills the shared NoiseWords list on its first call and reuses it after
 * that.
 */
using TALNEVAN.EmployeeController;
namespace Dalratra.Classes
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;
    using Dalratra.Controls.EnterData;
    using Dalratra.Controls.ForProgram;
    using Dalratra.Forms.Settings;
    using Microsoft.Office.Interop;

    public partial class Functions
    {
        /// <summary>
        /// Reads sysdatabases from master and skips the name "1" and any name for which
        /// IsNotMyData(name, false) is true. Each row pairs a display Text, formatted from a
        /// string-table entry and the name, with the raw name in _DB.
        /// </summary>
        public static System.Data.DataTable AllmyDatabases()
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            System.Data.DataTable table = Functions.GetTable("Select name, dbid From sysdatabases Order By name", "master");
            dataTable.Columns.Add("Text");
            dataTable.Columns.Add("_DB");
            foreach (System.Data.DataRow row in table.Rows)
            {
                if (Convert.ToString(row["name"]) != "1")
                {
                    if (!DatabaseOperations.IsNotMyData(Convert.ToString(row["name"]), false))
                    {
                        dataTable.Rows.Add(new object[] { Functions.GetString(StringTable.StringTable.GetString2(0x18c7ca), Convert.ToString(row["name"])), Convert.ToString(row["name"]) });
                    }
                }
            }
            // Sorting DefaultView alone leaves the rows in place; ToTable copies them out in the
            // sorted order.
            dataTable.DefaultView.Sort = "Text";
            return dataTable.DefaultView.ToTable();
        }

        /// <summary>
        /// Matches exact runtime types, so a subclass of EnterNumberData or NumberView gets "".
        /// Ammount, Quantity and Rate map to database-wide formats, and any other Formatetype falls
        /// back to the control's own NumberCustomFormat.
        /// </summary>
        public static string ControlFormat(System.Windows.Forms.Control Cr)
        {
            if (Cr.GetType() == typeof(EnterNumberData))
            {
                EnterNumberData data = (EnterNumberData)Cr;
                switch (data.Formatetype)
                {
                    case IFormatetype.Ammount:
                        return DatabaseProperties.ValuesFormat;

                    case IFormatetype.Quantity:
                        return DatabaseProperties.QuantityFormat;

                    case IFormatetype.Rate:
                        return DatabaseProperties.RateFormat;
                }
                return data.NumberCustomFormat;
            }
            if (Cr.GetType() == typeof(NumberView))
            {
                NumberView view = (NumberView)Cr;
                switch (view.Formatetype)
                {
                    case IFormatetype.Ammount:
                        return DatabaseProperties.ValuesFormat;

                    case IFormatetype.Quantity:
                        return DatabaseProperties.QuantityFormat;

                    case IFormatetype.Rate:
                        return DatabaseProperties.RateFormat;
                }
                return view.NumberCustomFormat;
            }
            return "";
        }

        /// <summary>
        /// Each registry value holds a backtick-separated string: part 0 goes to _DB, part 1 to
        /// Text and part 2 to _User, and the value name goes through EnCoding.Val into _Id. For
        /// example, "db1`Sales`admin" becomes _DB db1, Text Sales, _User admin.
        /// </summary>
        public static System.Data.DataTable RecentFiles()
        {
            System.Data.DataTable dataTable = new System.Data.DataTable();
            dataTable.Columns.Add("_Id", typeof(double));
            dataTable.Columns.Add("_DB", typeof(string));
            dataTable.Columns.Add("Text", typeof(string));
            dataTable.Columns.Add("_User", typeof(string));
            bool flag = false;
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ProgramProperties.RegRecentLoc);
            try
            {
                // Walks values from last to first, so the first row, which supplies the last
                // opened database and user, comes from the last value name.
                for (int i = key.GetValueNames().Length - 1; i > -1; i--)
                {
                    string name = key.GetValueNames()[i];
                    string[] strArray = Convert.ToString(key.GetValue(name)).Split('`');
                    // A value with fewer than three parts throws here and jumps to the catch,
                    // which ends the loop but keeps the rows already added.
                    dataTable.Rows.Add(new object[] { EnCoding.Val(name), strArray[0], strArray[1], strArray[2] });
                    if (!flag)
                    {
                        flag = true;
                        Statics.LastOpendDatabase = strArray[0];
                        Statics.LastOpendUser = strArray[2];
                    }
                }
            }
            catch
            {
                // Reached when OpenSubKey returned null (key is missing) or when any read fails.
                // The subkey is created and the table is returned with whatever rows it already
                // has.
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(ProgramProperties.RegRecentLoc);
            }
            return dataTable;
        }

        /// <summary>
        /// Returns the OLE Automation serial minus 2; for example, 1 Jan 1900 has serial 2.0, so
        /// the result is 0.
        /// </summary>
        public double DateValue(System.DateTime TmDate)
        {
            return (TmDate.ToOADate() - 2.0);
        }

        /// <summary>
        /// A zero divisor yields 0 instead of Infinity or NaN: Ratio(6, 3) is 2 and Ratio(5, 0) is
        /// 0.
        /// </summary>
        public static double Ratio(double Num1, double Num2)
        {
            return ((Num2 != 0.0) ? (Num1 / Num2) : 0.0);
        }

        public static double Ratio(object Num1, object Num2)
        {
            return Ratio(Functions.CNumber(Num1), Functions.CNumber(Num2));
        }

        /// <summary>
        /// Returns the first of Cn1 and Cn2 that NoText does not treat as blank, or else Els, even
        /// when Els is blank itself. For example, IIF("  ", null, "x") returns "x".
        /// </summary>
        public static string IIF(object Cn1, object Cn2, object Els)
        {
            object obj2 = Cn1;
            if (NoText(obj2))
            {
                obj2 = Cn2;
            }
            if (NoText(obj2))
            {
                obj2 = Els;
            }
            return CString(obj2);
        }

        /// <summary>
        /// With SQL authentication, any single quote in the password is doubled so that it fits
        /// inside the quoted pwd value; otherwise the string uses Integrated Security. Both forms
        /// set the application name and a 100000-second connection timeout.
        /// </summary>
        public static string GetConnectionString(string DBName)
        {
            ConnectionDetails connectionDetails = ProgramProperties.ConnectionDetails;
            string str = "";
            try
            {
                string serverName = connectionDetails.ServerName;
                if (!connectionDetails.WinAth)
                {
                    string userName = connectionDetails.UserName;
                    string password = connectionDetails.Password;
                    str = "user Id=" + userName + ";pwd='" + password.Replace("'", "''") + "';database=" + DBName + ";Data Source =" + serverName + ";" + "Application Name = " + ProgramProperties.ProgamName + ";Connection Timeout=100000;";
                }
                else
                {
                    str = "database=" + DBName + ";Data Source =" + serverName + ";" + "Application Name = " + ProgramProperties.ProgamName + ";Integrated Security = true;Connection Timeout=100000;";
                }
            }
            catch
            {
                // If reading the connection details throws, the connection dialog is shown and ""
                // is returned.
                new FrmConnection().ShowMeAsDialog();
            }
            return str;
        }

        /// <summary>
        /// Resolves the column index once by key, then adds EnCoding.Val of that cell in every row,
        /// so cells that aren't numbers add whatever Val gives for them.
        /// </summary>
        public static double GetSum(Dalratra.Controls.ForProgram.EGrid Tv, string Col)
        {
            int num = Tv.Cols[Col].Index;
            double num2 = 0.0;
            foreach (TenTec.Windows.iGridLib.iGRow row in Tv.Rows)
            {
                num2 += EnCoding.Val(row.Cells[num].Value);
            }
            return num2;
        }

        public static System.Drawing.Font IfNullFont(System.Drawing.Font Fnt1, System.Drawing.Font Fnt2)
        {
            return ((Fnt1 == null) ? Fnt2 : Fnt1);
        }

        /// <summary>
        /// Clr1 is kept only if it is not Color.Empty and its Name is longer than two characters;
        /// otherwise Clr2 is returned.
        /// </summary>
        public static Color IfNullColor(Color Clr1, Color Clr2)
        {
            return (((Clr1 != Color.Empty) && (Clr1.Name.Length > 2)) ? Clr1 : Clr2);
        }

        /// <summary>
        /// Both sides are trimmed before an ordinal, case-sensitive comparison, so " abc " matches
        /// "abc" but not "ABC".
        /// </summary>
        public static bool KeyExist(string Ky, List<string> Lst)
        {
            Ky = Ky.Trim();
            foreach (string str in Lst)
            {
                if (Ky == str.Trim())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Drops every single-quote character; for example, "O'Neil" becomes "ONeil".
        /// </summary>
        private static string StripQuotes(string c)
        {
            string str = "";
            char ch;
            foreach (char ch2 in c)
            {
                ch = ch2;
                if (ch.ToString() != "'")
                {
                    str = str + ch.ToString();
                }
            }
            return str;
        }

        /// <summary>
        /// Splits the trimmed text on single spaces, skips the empty pieces that runs of spaces
        /// leave, and joins the rest with " - ". "A  B C" becomes "A - B - C", and blank input
        /// gives "".
        /// </summary>
        public static string NetText(string Text)
        {
            string[] strArray = Text.Trim().Split(new char[] { ' ' });
            if (strArray.Length > 0)
            {
                string str = strArray[0];
                for (int i = 1; i < strArray.Length; i++)
                {
                    if (strArray[i] != "")
                    {
                        str = str + " - " + strArray[i];
                    }
                }
                return str;
            }
            return "";
        }

        /// <summary>
        /// Removes every occurrence of each NoiseWords entry (" - " and "#"), so "A - B#1" becomes
        /// "AB1" and NetText output such as "A - B" collapses back to "AB". Entries repeated after
        /// the first remove nothing more.
        /// </summary>
        public static string GetNameIDFromText(object OldTxt)
        {
            string oldValue = Functions.CString(OldTxt);
            if (NoiseWords == null)
            {
                NoiseWords = new List<string>();
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add("#");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
                NoiseWords.Add(" - ");
            }
            foreach (string str2 in NoiseWords)
            {
                oldValue = oldValue.Replace(str2, "");
            }
            return oldValue;
        }

        /// <summary>
        /// Anything GetValueType does not report as Number counts as zero. Numbers are rounded to
        /// Dcml places first, so 0.004 with Dcml 2 counts as zero.
        /// </summary>
        public static bool NoNumber(object Nmb, int Dcml)
        {
            if (Functions.GetValueType(Nmb) == XtrColType.Number)
            {
                return (Math.Round(Functions.CNumber(Nmb), Dcml) == 0.0);
            }
            return true;
        }

        /// <summary>
        /// Unlike the overload above, this one relies on EnCoding.Val and does not check the
        /// value's type.
        /// </summary>
        public static bool NoNumber(object Nmb)
        {
            return (EnCoding.Val(Nmb) == 0.0);
        }

        /// <summary>
        /// Returns false only for a non-empty Color or any int, and an int of 0 counts as a colour
        /// too. Null, Color.Empty and every other type return true.
        /// </summary>
        public static bool NoColor(object Vlu)
        {
            return ((!(Vlu is Color) || (((Color)Vlu) == Color.Empty)) && !(Vlu is int));
        }

        /// <summary>
        /// Only a Color gives its ARGB value; any other input, including an int that NoColor
        /// accepts, returns 0.
        /// </summary>
        public static int GetColorValue(object Oj)
        {
            if (Oj is Color)
            {
                Color color = (Color)Oj;
                return color.ToArgb();
            }
            return 0;
        }

        /// <summary>
        /// Only int, long and double are compared numerically against zero. Any other type is
        /// judged by its trimmed text, so decimal 0 ("0") counts as a value.
        /// </summary>
        public static bool NoValue(object j)
        {
            if (j == null)
            {
                return true;
            }
            if ((j is int) || (j is long) || (j is double))
            {
                return (Convert.ToDouble(j) == 0.0);
            }
            return (Convert.ToString(j).Trim().Length < 1);
        }

        /// <summary>
        /// Treats MainV as a sum of enum members and breaks it down greedily, taking the largest
        /// member values that still fit, then reports whether ChV was one of them. For members 1,
        /// 2, 4 and 8 with MainV 10, the walk picks 8, skips 4 and picks 2; so ChV 2 gives true and
        /// ChV 4 gives false.
        /// </summary>
        public static bool EnumContainValue(Type EnumType, int MainV, int ChV)
        {
            // A zero MainV matches only a zero ChV.
            if (MainV == 0)
            {
                return (MainV == ChV);
            }
            Array values = Enum.GetValues(EnumType);
            List<int> list = new List<int>();
            List<int> list2 = new List<int>();
            foreach (object obj2 in values)
            {
                // The unboxing cast needs an enum whose underlying type is int.
                int item = (int)obj2;
                list.Add(item);
            }
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i] <= MainV)
                {
                    MainV -= list[i];
                    list2.Add(list[i]);
                    if (MainV <= 0)
                    {
                        break;
                    }
                }
            }
            return (list2.IndexOf(ChV) >= 0);
        }

        /// <summary>
        /// TrimEnd(null) strips trailing white space, so a string of only white space counts as
        /// blank, while "  a" does not.
        /// </summary>
        public static bool NoText(object Txt)
        {
            if (Txt == null)
            {
                return true;
            }
            return (Convert.ToString(Txt).TrimEnd(null).Length == 0);
        }

        /// <summary>
        /// Builds a WHERE clause step by step: blank Rt becomes "Where ", and anything else gets "
        /// And " appended, ready for the caller's next condition. "" then "Where x=1" gives "Where
        /// x=1 And ".
        /// </summary>
        public static void AddWhereOrAnd(ref string Rt)
        {
            if ((Rt.TrimEnd(null).Length > 0))
            {
                Rt = Rt + " And ";
            }
            else
            {
                Rt = "Where ";
            }
        }

        /// <summary>
        /// Returns the first item whose ImageIndex equals CInt(Vlu), or null when Cmb is null or no
        /// item matches.
        /// </summary>
        public static iGDropDownListItem GetGridCompoItemByImageIndex(iGDropDownList Cmb, object Vlu)
        {
            int num = Functions.CInt(Vlu);
            if (Cmb != null)
            {
                foreach (iGDropDownListItem item in Cmb.Items)
                {
                    if (item.ImageIndex == num)
                    {
                        return item;
                    }
                }
            }
            return null;
        }
    }
}
