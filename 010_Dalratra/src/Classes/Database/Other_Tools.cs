/*
 * Holds import field descriptors and reads per-database settings from Setting_tbl, plus a
 * pass-code login. TryDirectLogin only prompts when the direct_pass_code setting has text. It then
 * checks the masked entry against every active, undeleted user in Login_Name order. It returns
 * that user's login name and password, or two empty strings when nothing matches or anything
 * throws. All setting reads funnel through GetValue, which substitutes the caller's fallback when
 * the query yields null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;

namespace Dalratra.Classes.Database
{
    public struct ImportFieldType
    {
        public int FieldID;
        public string FieldName;
        public string FieldTerm;
        public ValueType ValueType;
        public ImportFieldType(int _fieldID, string _fieldTerm)
        {
            FieldID = _fieldID;
            FieldTerm = _fieldTerm;
            // FieldName is the term minus its first character, so "@Amount" gives "Amount"; an
            // empty term makes String.Remove throw ArgumentOutOfRangeException.
            FieldName = _fieldTerm.Remove(0, 1);
            this.ValueType = ValueType.Text;
        }
        public ImportFieldType(int _fieldID, string _fieldTerm, ValueType _valueType)
        {
            FieldID = _fieldID;
            FieldName = _fieldTerm.Remove(0, 1);
            FieldTerm = _fieldTerm;
            this.ValueType = _valueType;
        }
        /// <summary>
        /// Use this overload when the display name is not simply the term with its first character
        /// dropped.
        /// </summary>
        public ImportFieldType(int _fieldID, string _fieldName, string _fieldTerm, ValueType _valueType)
        {
            FieldID = _fieldID;
            FieldName = _fieldName;
            FieldTerm = _fieldTerm;
            this.ValueType = _valueType;
        }
    }

    public class OtherDbValues
    {
        public TowStringsValue TryDirectLogin(string DbName)
        {
            TowStringsValue _ret = new TowStringsValue("", "");
            string _direct_pass = GetStringValue(DbName, "direct_pass_code");
            if (!Functions.NoText(_direct_pass))
            {
                EnterNumber enter_num = new EnterNumber();
                // The '*' argument masks what is typed; BoolValue false (entry not confirmed)
                // skips the lookup and leaves the empty pair.
                StringAndBool user_pass = enter_num.ShowMe("", '*');
                if (user_pass.BoolValue)
                {
                    try
                    {
                        DataTable _tbl = Functions.GetTable("select * from user_tbl where delete_flag = 0 and access_flag = 1 order by Login_Name", DbName);
                        foreach (DataRow row in _tbl.Rows)
                        {
                            // The typed code is combined with each row's stored password and
                            // compared to that row's pass_code, both trimmed; the first match in
                            // Login_Name order wins.
                            string UserPass = Functions.GetPass(
                                        user_pass.StringValue, Functions.CString(row["password"])).DSTrim();
                            if (UserPass == Functions.CString(row["pass_code"]).DSTrim())
                            {
                                _ret.Value1 = Functions.CString(row["login_name"]);
                                _ret.Value2 = Functions.CString(row["password"]);
                                return _ret;
                            }
                        }
                        // Reached only after every row was checked without a match; the method
                        // then falls through and returns the empty pair, as it also does when the
                        // query or comparison throws.
                        Functions.MsgBox("Not Found");
                    }
                    catch (Exception) { }
                }
            }
            return _ret;
        }
        public bool EnableDirectPasswordLogin(string Db)
        {
            // When no setting row exists, the fallback string "3000" is what gets converted and
            // compared with zero.
            return GetNumberValue(Db, "EnableDirectPassLogin", "3000") > 0;
        }
        private bool GetBoolValue(string DbName, string Name)
        {
            return Functions.CBoolean(GetValue(DbName, Name, "-1"));
        }
        private double GetNumberValue(string DbName, string Name, string Def)
        {
            return Functions.CNumber(GetValue(DbName, Name, Def));
        }

        private string GetStringValue(string DbName, string Name, string Def)
        {
            return Functions.CString(GetValue(DbName, Name, Def));
        }
        private string GetStringValue(string DbName, string Name)
        {
            return Functions.CString(GetValue(DbName, Name, "-1"));
        }
        private object GetValue(string DbName, string Name, string Def)
        {
            // Single quotes in the name are doubled so it stays inside the SQL literal, and a null
            // name becomes an empty one; the ?? returns Def when GetObject gives null.
            return Functions.GetObject("Select Value_Data From Setting_tbl Where Value_Name = '" + (Name ?? "").Replace("'", "''") + "' AND App_ID = 1017", DbName, 1, true) ?? Def;
        }
    }
}
