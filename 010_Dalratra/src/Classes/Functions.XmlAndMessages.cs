/*
 * Turns XML node lists into DataTables, runs SQL against databases chosen by name, checks and
 * creates server-side folders, and shows translated message and input dialogs. GetTable and
 * GetObject open a new connection per call from GetConnectionString(DBName). GetNumber wraps
 * GetObject, and FolderExist, CheckAndCreateDir and ServerVersion are built on them against the
 * "Finger" database. The message helpers look up DatabaseProperties.ProgramMessages by key: Bool1
 * decides whether a dialog appears, and the Boolean variants return Bool2 when it does not.
 * SaveValue runs on the shared Statics.DataConnection, which must already be open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;
using Microsoft.Office.Interop.Word;
using Dalratra.Classes.Database;
using Dalratra.Forms.Tools.Messages;



namespace Dalratra.Classes
{
	public partial class Functions
	{
        /// <summary>
        /// Passes the document's top-level nodes, so a document with one root element gives one row
        /// whose columns are the root's child elements.
        /// </summary>
        public static DataTable GetTableFromXML(string Xml)
        {
            XmlDocument Doc = new XmlDocument();
            Doc.LoadXml(Xml);
            return GetTableFromXML(Doc.ChildNodes);
        }

        /// <summary>
        /// Each node becomes a row, and each child element name becomes an object column the first
        /// time it is seen, so later rows can add columns that earlier rows leave DBNull. Example:
        /// &lt;a&gt;&lt;x&gt;1&lt;/x&gt;&lt;/a&gt;&lt;a&gt;&lt;y&gt;2&lt;/y&gt;&lt;/a&gt; gives
        /// columns x and y with rows (1, DBNull) and (DBNull, 2). If two children share a name, the
        /// later value wins.
        /// </summary>
        public static DataTable GetTableFromXML(XmlNodeList Xr)
        {
            DataTable Tb = new DataTable();

            for (int i = 0; i < Xr.Count; i++)
            {
                DataRow Rr = Tb.NewRow();
                for (int j = 0; j < Xr[i].ChildNodes.Count; j++)
                {
                    if (!Tb.Columns.Contains(Xr[i].ChildNodes[j].Name))
                        Tb.Columns.Add(Xr[i].ChildNodes[j].Name, typeof(object));
                    // Empty elements are skipped so their cell stays DBNull instead of an empty
                    // string; non-empty values are stored as InnerXml text, markup included.
                    if (Xr[i].ChildNodes[j].InnerXml.Length > 0)
                        Rr[Xr[i].ChildNodes[j].Name] = Xr[i].ChildNodes[j].InnerXml;
                }
                Tb.Rows.Add(Rr);
            }
            return Tb;

        }

        /// <summary>
        /// Writes the bytes into column Fld of table DynmcFrmDataTbl plus the Tbl number, as a hex
        /// image literal. Each byte becomes two uppercase hex digits, so {0x0A, 0xFF} becomes
        /// 0x0AFF. UpdateCndt is inserted verbatim after WHERE; an empty condition adds no WHERE
        /// clause, so every row in the table is updated.
        /// </summary>
        public static void SaveValue(Byte [] Vlu, int Tbl,string Fld , string UpdateCndt)
        {

            if (UpdateCndt.Length > 0)
                UpdateCndt = "WHERE " + UpdateCndt;

            StringBuilder Sb = new StringBuilder();
            for (int i = 0; i < Vlu.Length;i++)
	        {
                Sb.Append(Vlu[i].ToString("X2"));   
	        }


            // Closing brackets in Fld are doubled so the name stays inside its bracketed
            // identifier; a null Fld becomes an empty name.
            string Str = "UPDATE [DynmcFrmDataTbl" + Tbl.ToString() + "] SET [" + (Fld ?? "").Replace("]", "]]") + "] = Cast(0x" + Sb + " AS image) " + UpdateCndt;

            SqlCommand Cm = new SqlCommand(Str, Statics.DataConnection);
            Cm.ExecuteNonQuery();


        }

        /// <summary>
        /// An empty field list splits into one empty string, which fails the length test below, so
        /// no extra columns are added.
        /// </summary>
        public static DataTable GetTableFromXMLWithGuide(XmlNodeList Xr) 
        {
            return GetTableFromXMLWithGuide(Xr, "");
        }

        /// <summary>
        /// Reads one level deeper than GetTableFromXML: each node's own name goes into ID, its
        /// children name the columns, and values come from the grandchildren. Example:
        /// &lt;r1&gt;&lt;Name&gt;&lt;v&gt;Ann&lt;/v&gt;&lt;/Name&gt;&lt;/r1&gt; gives ID "r1" and
        /// Name "Ann". A child with no grandchildren creates no column, and the last non-empty
        /// grandchild wins.
        /// </summary>
        public static DataTable GetTableFromXMLWithGuide(XmlNodeList Xr, string AllFields) 
        {
            DataTable Tb = new DataTable();
            Tb.Columns.Add("ID", typeof(string));
            for (int i = 0; i < Xr.Count; i++)
            {
                DataRow Rr = Tb.NewRow();
                Rr["ID"] = Xr[i].Name;
                for (int j = 0; j < Xr[i].ChildNodes.Count; j++)
                {
                    for (int q = 0; q < Xr[i].ChildNodes[j].ChildNodes.Count; q++)
                    {
                        if (!Tb.Columns.Contains(Xr[i].ChildNodes[j].Name))
                            Tb.Columns.Add(Xr[i].ChildNodes[j].Name, typeof(object));
                        if (Xr[i].ChildNodes[j].ChildNodes[q].InnerXml.Length > 0)
                            Rr[Xr[i].ChildNodes[j].Name] = Xr[i].ChildNodes[j].ChildNodes[q].InnerXml;
                    }
                }
                Tb.Rows.Add(Rr);
            }
            string[] VeryAllField = AllFields.Split(',');
            // BUG FIX For Some Fields Because some fieldsare Exist but no value To change in The Record
            // AllFields are all Fields which are having Data Must Be Sent
            for (int i = 0; i < VeryAllField.Length; i++)
            {
                // Names of one character or less are ignored, and names are not trimmed, so "A, B"
                // adds " B". Added columns are string-typed, unlike the object columns created
                // from XML.
                if (VeryAllField[i].Length > 1)
                    if (Tb.Columns.Contains(VeryAllField[i]) == false)
                        Tb.Columns.Add(VeryAllField[i], typeof(string));
            }
            

            return Tb;

        }

        public static bool FolderExist(string Dir)
        {
            // Any result above zero from the server function DirectoryPath counts as existing;
            // because GetNumber returns 0 on failure, an error reads as a missing folder. Single
            // quotes are doubled for the literal.
            return GetNumber("select DirectoryPath('" + (Dir ?? "").Replace("'", "''") + "')", "Finger") > 0;
        }

        public static bool CheckAndCreateDir(string Dir)
        {
           
            // Returns true when the folder already exists or the create command did not throw, and
            // false if any exception is caught.
            try
            {
                if (FolderExist(Dir) == false)
                {
                    // Major versions above 8 use xp_create_subdir; older servers fall back to
                    // running mkdir through xp_cmdshell.
                    if (Functions.ServerVersion() > 8)
                        ExcuteThis("EXEC sys.xp_create_subdir N'" + (Dir ?? "").Replace("'", "''") + "'", "Finger");
                    else
                        ExcuteThis("EXEC master.dbo.xp_cmdshell 'mkdir \"" + (Dir ?? "").Replace("'", "''") + "\"'", "Finger");
                }
                return true;
            }
            catch
            {
                return false;
            }
            
         }

        public static int ServerVersion()
        {
            // The product version string is passed through EnCoding.Val and the cast to int drops
            // any fraction.
            return (int)EnCoding.Val(Functions.GetObject("select CAST(SERVERPROPERTY('productversion') AS VARCHAR(50))", "Finger"));
        }

        /// <summary>
        /// Any exception is swallowed and the table is returned as filled so far, empty if the
        /// failure came before Fill. Queries get a 120-second timeout.
        /// </summary>
        public static DataTable GetTable(string SQLStatement, string DBName)
        {
            DataTable Tb = new DataTable();
            try
            {
                SqlConnection Cn = new SqlConnection(GetConnectionString(DBName));
                Cn.Open();
                SqlCommand Cm = new SqlCommand(SQLStatement, Cn);
                Cm.CommandTimeout = 120;
                SqlDataAdapter Sda = new SqlDataAdapter(Cm);
                Sda.Fill(Tb);
                // Runs after the fill on the same connection, so the query itself is not affected
                // by this setting.
                Cm.CommandText = "SET ARITHABORT OFF;";
                Cm.ExecuteNonQuery();
                Cn.Close();
            }
            catch (Exception ex)
            {
                
            }
                return Tb;
               
        }
        public static object GetObject(string SQLStatement, string DBName)
        {
            return GetObject(SQLStatement, DBName, 1500, false);
        }
        /// <summary>
        /// Returns the first column of the first row. On failure it returns "" rather than null.
        /// When IgnoreExceptions is true the error is only recorded through Err.SetError; otherwise
        /// it is also shown, except for one specific conversion message. TmOut is assigned after
        /// ExecuteScalar, so it applies only to the SET ARITHABORT OFF command.
        /// </summary>
        public static object GetObject(string SQLStatement, string DBName, int TmOut, bool IgnoreExceptions)
        {
            bool Coun = true;
            while (true)
            {
                try
                {
                    SqlConnection Cn = new SqlConnection(GetConnectionString(DBName));
                    Cn.Open();
                    SqlCommand Cm = new SqlCommand(SQLStatement, Cn);
                    object O = Cm.ExecuteScalar();
                    Cm.CommandText = "SET ARITHABORT OFF;";
                    Cm.CommandTimeout = TmOut;
                    Cm.ExecuteNonQuery();
                    Cn.Close();
                    return O;
                }

                catch (Exception ex)
                {
                    if (IgnoreExceptions == false)
                    {
                        // A message containing "19." triggers one retry; clearing Coun makes a
                        // second such failure fall through to reporting.
                        if (Coun && ex.Message.IndexOf("19.") > -1)
                        {
                            Coun = false;
                            continue;
                        }
                        else
                            if (ex.Message.ToLower() != "failed to convert parameter value from a string to a double.")
                            {
                                Functions.MsgBox(ex.Message);
                                Err.SetError(ex.Message);
                            }
                    }
                    else Err.SetError(ex.Message);
                }
                // Reached only after the catch block, since a successful call returns from inside
                // the try.
                break;
            }
            return "";
        }
        /// <summary>
        /// Any failure, including the "" that GetObject returns on error, makes the conversion
        /// throw, and the result is then 0.
        /// </summary>
        public static double GetNumber(string SQLStatement, string DBName)
        {
            try
            {
                return Convert.ToDouble(Functions.GetObject(SQLStatement, DBName));
            }
            catch
            {
                return 0.00d;
            }

        }
        public static void MsgBox(string Msg)
        {
            // Msg serves as both the ProgramMessages key and the displayed text.
            if (DatabaseProperties.ProgramMessages[Msg].Bool1)
                MsgBox(Msg, MyMessageBoxStyle.OKOnly);
        }

        /// <summary>
        /// Always shows the dialog, with its captions prepared for the current language first.
        /// </summary>
        public static MyMessageBoxResult MsgBox(string Msg, MyMessageBoxStyle Stl)
        {
            MsgBoxForm Fh = new MsgBoxForm();
            Voids.PrepareForLanguage(Fh);
            return Fh.ShowMyMsg(Msg, Stl, true);
        }

        public static bool BooleanMessege(string Msg)
        {
            return BooleanMessege(Msg, "");
        }

        /// <summary>
        /// The displayed text comes from IsEmpty(MsgText, Msg) and the third argument from
        /// NoText(MsgText). Only an OK result returns true.
        /// </summary>
        public static bool BooleanMessege(string Msg, string MsgText)
        {
            if (!DatabaseProperties.ProgramMessages[Msg].Bool1)
                return DatabaseProperties.ProgramMessages[Msg].Bool2;
            MsgBoxForm Fh = new MsgBoxForm();
            Voids.PrepareForLanguage(Fh);
            return Fh.ShowMyMsg(IsEmpty(MsgText, Msg), MyMessageBoxStyle.OKCancel, NoText(MsgText)) == MyMessageBoxResult.OK;
          
        }

        public static bool BooleanMessegeYesNo(string Msg)
        {
            return BooleanMessegeYesNo(Msg, "");
        }


        public static bool BooleanMessegeYesNo(string MsgID, string MsgText)
        {
            if (!DatabaseProperties.ProgramMessages[MsgID].Bool1)
                return DatabaseProperties.ProgramMessages[MsgID].Bool2;

            MsgBoxForm Fh = new MsgBoxForm();
            Voids.PrepareForLanguage(Fh);
            // The result is compared with MyMessageBoxResult.OK, as in the OK/Cancel variant.
            return Fh.ShowMyMsg(IsEmpty(MsgText, MsgID), MyMessageBoxStyle.YesNo, NoText(MsgText)) == MyMessageBoxResult.OK;

            }
        public static StringAndBool InpuBox(string Msg)
        {
            // The default title key is "msg_Note". Msg and Title go through Translator.Term in the
            // full overload, but the default value is shown untranslated.
            return Functions.InpuBox(Msg, "msg_Note", "");
        }
        public static StringAndBool InpuBox(string Msg, string Title)
        {
            return Functions.InpuBox(Msg, Title, "");
        }
        public static StringAndBool InpuBox(string Msg, string Title, string DefValue)
        {
            return new Forms.Tools.Messages.FrmInputBox().ShowMe(Translator.Term(Msg), Translator.Term(Title), DefValue);
        }
        public static StringAndBool InpuBox(string Msg, string Title, string DefValue, Forms.Tools.Messages.ValueType Vtp)
        {
            // Null input is not allowed in this overload.
            return new Forms.Tools.Messages.FrmInputBox().ShowMe(Translator.Term(Msg), Translator.Term(Title), DefValue, Vtp,false);
        }

        public static StringAndBool InpuBox(string Msg, string Title, string DefValue, Forms.Tools.Messages.ValueType Vtp, List<StringAndObject> Lst)
        {
            return new Forms.Tools.Messages.FrmInputBox().ShowMe(Translator.Term(Msg), Translator.Term(Title), DefValue, Vtp, false, Lst);
        }

        public static StringAndBool InpuBox(string Msg, string Title, string DefValue, Forms.Tools.Messages.ValueType Vtp,bool AllowNull)
        {
            return new Forms.Tools.Messages.FrmInputBox().ShowMe(Translator.Term(Msg), Translator.Term(Title), DefValue, Vtp,AllowNull);
        }

        /// <summary>
        /// Sorts the list in place by descending Value1 length and returns the same instance.
        /// Example: "a", "abc", "ab" becomes "abc", "ab", "a" after two swaps.
        /// </summary>
        public static List<TowStringsValue> SortTowStringsList(List<TowStringsValue> Lst)
        {
           
            for (int i = 0; i < Lst.Count ; i++)
            {
                for (int j = i + 1; j < Lst.Count; j++)
                {
                    if (Lst[j].Value1.Length > Lst[i].Value1.Length)
                    {
                        TowStringsValue Tsv = Lst[i];
                        Lst[i] = Lst[j];
                        Lst[j] = Tsv;
                    }
                }   
            }
            return Lst;
        }


        public static TreeString GetCalc(string Ss)
        {
            return default(TreeString);
        }

        /// <summary>
        /// Text inside parentheses is taken as a control name and replaced by that control's value,
        /// and other characters are copied. Example: "(Price)*2" with Price holding 5 becomes
        /// "5*2". The parentheses themselves are dropped, so they cannot group arithmetic, and a
        /// "(" with no later ")" makes Substring throw.
        /// </summary>
        public static double Calculate(System.Windows.Forms.Control MainCr, string CalcStatement)
        {
            string Mid = "";
	            // The index starts at -1 and is incremented first, so scanning begins at 0, and
	            // after a jump to ")" the increment steps past it.
	            for(int i= -1; i < CalcStatement.Length;)
		            {
                        i = i + 1;
			            if((i) < CalcStatement.Length)
				            {
				                if(CalcStatement.Substring(i, 1) == "(")
					            {
					                 Mid += GetNamedControlValue(MainCr, CalcStatement.Substring(i + 1, CalcStatement.IndexOf(")", i) - i - 1)).ToString();
                                     i = CalcStatement.IndexOf(")", i);
				                }
				                else Mid += CalcStatement.Substring(i, 1);
				            }

                    }

	            return Calculate(Mid);
	        }

	}



}
