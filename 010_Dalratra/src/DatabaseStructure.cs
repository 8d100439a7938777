/*
 * Supplies lookup lists and per-table metadata for user-defined extra fields. FileInfos builds a
 * fixed code-and-label list once, and GeneralFileInfos filters it. The indexer hands out a cached
 * FieldInfoCollection per table, built on first request by ExtraFields. ExtraFields reads field
 * metadata from the database and drops built-in columns through ExeptField. SaveExtraFields writes
 * definitions and terms back through the Functions helpers, and the cache is emptied when
 * Launcher.ProgramEntry.Shutdown fires.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using TALNEVAN.EmployeeController;

namespace Dalratra
{
    public class DatabaseStructure
    {
        #region Properties

        /// <summary>
        /// Builds a new list on every read, copying each FileInfos entry whose code is below 100
        /// into a fresh IntAndString. Codes 1 to 11 are kept, while 100, 201, 202, 207 and 211 are
        /// left out.
        /// </summary>
        public List<IntAndString> GeneralFileInfos
        {
            get
            {
                List<IntAndString> _genearlFileTypes = new List<IntAndString>();
                foreach (IntAndString Item in this.FileInfos)
                {
                    if (Item.IntValue < 100)
                        _genearlFileTypes.Add(new IntAndString(Item.IntValue, Item.StringValue));
                }
                return _genearlFileTypes;
            }
        }

        private List<IntAndString> fileInfos;
        /// <summary>
        /// Filled on first access and kept in fileInfos, so every caller gets the same list
        /// instance and any change a caller makes is seen by later reads.
        /// </summary>
        public List<IntAndString> FileInfos
        {
            get
            {
                if (this.fileInfos == null)
                {
                    this.fileInfos = new List<IntAndString>();
                    this.fileInfos.Add(new IntAndString(1,"حالة بدنية"));
                    this.fileInfos.Add(new IntAndString(2,"إصابات"));
                    this.fileInfos.Add(new IntAndString(3,"سوالف "));
                    this.fileInfos.Add(new IntAndString(4,"دراسة "));
                    this.fileInfos.Add(new IntAndString(5,"مهارة "));
                    this.fileInfos.Add(new IntAndString(6,"لغة و ترجمة"));
                    this.fileInfos.Add(new IntAndString(7,"أخرى "));
                    this.fileInfos.Add(new IntAndString(8,"رواتب "));
                    this.fileInfos.Add(new IntAndString(9,"مدفوعات "));
                    this.fileInfos.Add(new IntAndString(10,"مجلس الإدارة"));
                    this.fileInfos.Add(new IntAndString(11,"لجنة الترشيحات و المكافآت"));
                    this.fileInfos.Add(new IntAndString(100,"مخزن"));
                    this.fileInfos.Add(new IntAndString(201,"وحدات تنظيمية"));
                    this.fileInfos.Add(new IntAndString(202,"مواقع"));
                    this.fileInfos.Add(new IntAndString(207,"تخصصات وظيفية"));
                    // Code 211 carries two ProgramLanguage.Term results, each followed by a "|"
                    // separator, in one label.
                    this.fileInfos.Add(new IntAndString(211,ProgramLanguage.Term("وظائف مع صلاحيات") + "|" + ProgramLanguage.Term("وظائف بلا صلاحيات") + "|"));
                }
                return this.fileInfos;
            }
        }

        /// <summary>
        /// Holds one entry per table, named "ExtraFieldsInfo" plus the table number, whose Value is
        /// that table's FieldInfoCollection. It is emptied by RestoreTables.
        /// </summary>
        private StringAndObjectCollection extraFldsInfo;
        private StringAndObjectCollection ExtraFldsInfo
        {
            get
            {
                if (this.extraFldsInfo == null)
                    this.extraFldsInfo = new StringAndObjectCollection();
                return this.extraFldsInfo;
            }
        }
        #endregion Properties

        #region Functions

        /// <summary>
        /// Tables numbered below 200, negatives included, go to FieldsCollection; 200 and above
        /// give null. The result is typed object, so callers must cast it.
        /// </summary>
        public object this[int Prp]
        {
            get
            {
                if (Prp < 200)
                    return this.FieldsCollection(Prp);
                return null;
            }
        }

        /// <summary>
        /// Looks up the cache entry for the table and treats a ValueType of None as not yet loaded.
        /// In that case it fills the entry from ExtraFields, names it, marks it Attachment and adds
        /// it to Items. For table 28 the key is "ExtraFieldsInfo28", and later calls for table 28
        /// skip the database. The method returns null when the stored Value is not a
        /// FieldInfoCollection.
        /// </summary>
        private FieldInfoCollection FieldsCollection(int table)
        {
            string key = "ExtraFieldsInfo" + table.ToString();
            StringAndObject StrValInfoItems = this.ExtraFldsInfo.GetItem(key);
            FieldInfoCollection fieldsFMT = null;
            if (StrValInfoItems.ValueType == XtrColType.None)
            {
                StrValInfoItems.Value = this.ExtraFields(table);
                StrValInfoItems.Name = key;
                StrValInfoItems.ValueType = XtrColType.Attachment;
                this.ExtraFldsInfo.Items.Add(StrValInfoItems);
            }
            if (StrValInfoItems.Value is FieldInfoCollection)
                fieldsFMT = (FieldInfoCollection)StrValInfoItems.Value;
            return fieldsFMT;
        }


        #region Constructor
        public DatabaseStructure()
        {
            this.fileInfos = null;
            this.extraFldsInfo = null;

            // The Shutdown event keeps a reference to this instance through the handler, and
            // RestoreTables runs when it is raised.
            Launcher.ProgramEntry.Shutdown += new EventHandler(RestoreTables);
        }

        void RestoreTables(object sender, EventArgs e)
        {
            // Emptying the cache makes the next indexer read for any table rebuild its fields from
            // the database.
            this.ExtraFldsInfo.Clear();
        }
        #endregion Constructor

        /// <summary>
        /// Returns a new list on each call. The integer codes are not consecutive, and the list
        /// order is the order in which the types are offered.
        /// </summary>
        public List<IntAndString> GetFieldsTypes()
        {
            List<IntAndString> fieldTypesF = new List<IntAndString>();
            fieldTypesF.Add(new IntAndString(0, "Auto"));
            fieldTypesF.Add(new IntAndString(6, "Bolean"));
            fieldTypesF.Add(new IntAndString(1, "Int"));
            fieldTypesF.Add(new IntAndString(8, "Float"));
            fieldTypesF.Add(new IntAndString(2, "String"));
            fieldTypesF.Add(new IntAndString(7, "Date"));
            fieldTypesF.Add(new IntAndString(14, "Password"));
            return fieldTypesF;
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal; null
            // stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Removes the table's DefaultValues rows once, then handles each field in turn:
        /// InsertValues with code 124 registers the field in ExtraFields, the field's old
        /// ExtraFieldsTerms rows are deleted, and the assembled term strings go to InsertValues
        /// with code 36.
        /// </summary>
        public void SaveExtraFields(int Tbl, FieldInfoCollection Flds)
        {
            Functions.ExcuteThis("delete from DefaultValues where Tbl=" + Tbl.ToString());
            // For table 28 this gives "Tbl=28", the same filter used in the term select and delete
            // statements.
            string info_ = "Tbl=" + Tbl.ToString("0");
            foreach (TableFieldInfo F in Flds)
            {
                Functions.InsertValues(124, "ExtraFields", Tbl.ToString() + ",'" + SqlText(F.Name) + "'", true);
                string SQLInsert21s = "select * from ExtraFieldsTerms where " + info_ + " and FieldName='" + SqlText(F.Name) + "'";
                string SQLInsert2b = "insert into ";
                foreach (IntAndString T in F.Terms.Items)
                {
                    // Terms without text add nothing to either statement, so a field with only
                    // blank terms passes just the base select.
                    if (!T.StringValue.NoText())
                    {
                        SQLInsert21s += " Union select TermString='" + SqlText(T.StringValue) + "'";
                        SQLInsert2b += " Union select TermInt=" + T.IntValue.ToString("0");
                    }
                }
                // The delete runs after both strings are built but before InsertValues 36, so the
                // new terms replace rather than add to the stored ones.
                Functions.ExcuteThis("delete from ExtraFieldsTerms where " + info_ + " and FieldName='" + SqlText(F.Name) + "'");
                Functions.InsertValues(36, SQLInsert2b, SQLInsert21s, true);
            }
        }

        /// <summary>
        /// Only tables 28, 23 and 38 set a skip count; any other table returns an empty collection
        /// without querying.
        /// </summary>
        public FieldInfoCollection ExtraFields(int Tbl)
        {
            FieldInfoCollection fields = new FieldInfoCollection();
            string _tbl_ = "Tbl=" + Tbl.ToString("0");
            int unetrySys = 0;
            switch (Tbl)
            {
                case 28:
                    unetrySys = 39;
                    break;
                case 23:
                    unetrySys = 42;
                    break;
                case 38:
                    unetrySys = 54;
                    break;
            }

            if (unetrySys > 0)
            {
                // Lists the columns of sysview_Fields for tables tagged 1 in sysview_Tables. Each
                // row gets the ExtraFields Tbl (as x), Source and FieldType for that name. Rows
                // are kept only when x equals this table and the name is registered in ExtraFields
                // for it.
                string sql = "select * from " +
                    "(select (select Tbl from ExtraFields where FieldName=sysview_Fields.name and " +
                    _tbl_ + ") x,(select Source from ExtraFields where FieldName=sysview_Fields.name and " +
                    _tbl_ + ") Source,(select FieldType from ExtraFields where FieldName=sysview_Fields.name and " +
                    _tbl_ + @") FieldType,* from sysview_Fields where ID in(select ID from sysview_Tables Where Tag=1))A " +
                             " where x=" + Tbl.ToString() +
                             " and A.name in (select FieldName from ExtraFields where " + _tbl_ + ")";

                TBReader reader = Functions.GetTBReader(sql, DataAccessingType.ReadOnly);
                // i counts every row read, so the first unetrySys rows are skipped by position.
                // For table 23 rows 1 to 42 are dropped and row 43 is the first one checked.
                int i = 1;
                while (reader.Read())
                {
                    // i is increased for excluded rows too, so ExeptField does not shift the
                    // positional skip.
                    if (i > unetrySys && !this.ExeptField(reader.GetString("name"), Tbl))
                    {
                        IntAndStringCollection items = new IntAndStringCollection();
                        foreach (DataColumn col in reader.Columns)
                        {

                            // Each non-empty column whose trimmed name starts with "term_" becomes
                            // a term, keyed by the integer EnCoding.Val returns for that column
                            // name.
                            if (col.ColumnName.TrimD().StartsWith("term_") && !reader[col.ColumnName].NoText())
                            {
                                items[(int)EnCoding.Val(col.ColumnName)] = reader.GetString(col.ColumnName);
                            }
                        }

                        // The SQL xtype is mapped to a field type and the Source text to a source
                        // type. The Identity column supplies the identity flag, and an empty
                        // string is passed last.
                        TableFieldInfo Item = new TableFieldInfo(reader.GetString("name"), Functions.GetSQLFieldType(reader.GetString("xtype")), items, DatabaseValues.GetSourceType(reader.GetString("Source")), reader.GetBoolean("Identity"), "");
                        fields.Add(Item);
                    }
                    i++;
                }
            }
            return fields;
        }

        /// <summary>
        /// Returns true when a column should not be offered as an extra field. The name is trimmed
        /// first, and the comparison is an exact, case-sensitive string match.
        /// </summary>
        public bool ExeptField(string Fd, int Tbl)
        {
            Fd = Fd.TrimD();
            switch (Tbl)
            {
                // Tables 23 and 28 share one list of built-in column names, and an empty name is
                // excluded as well.
                case 23:
                case 28:
                    switch (Fd)
                    {
                        case "":
                            return true;
                        case "Qid":
                            return true;
                        case "NativeDegree":
                            return true;
                        case "JobTitle":
                            return true;
                        case "StartDate":
                            return true;
                        case "JobLevel":
                            return true;
                        case "QualificationReminder":
                            return true;
                        case "JobLevelReminder":
                            return true;
                        case "ReminderInactive":
                            return true;
                        case "OIdNative":
                            return true;
                        case "SocialSecurityReminder":
                            return true;
                        case "NoSocialSecurity":
                            return true;
                        case "State":
                            return true;
                        case "BirthPlace":
                            return true;
                        case "BirthDate":
                            return true;
                        case "AddPeople":
                            return true;
                        case "StartDateH":
                            return true;
                        case "IdentityType":
                            return true;
                        case "IdentityNumber":
                            return true;
                        case "IdentityIssueDateH":
                            return true;
                        case "IdentityIssuePlace":
                            return true;
                        case "VisaType":
                            return true;
                        case "Notes":
                            return true;
                        case "OIdVisa":
                            return true;
                        case "IdentityDateH":
                            return true;
                        case "EndDate":
                            return true;
                        case "EndDateH":
                            return true;
                        case "IdentityDate":
                            return true;
                        case "SSN":
                            return true;
                        case "EndType":
                            return true;
                        case "EndNotes":
                            return true;
                        case "IdentityTitle":
                            return true;
                        case "BirthDateH":
                            return true;
                        case "Nationality":
                            return true;
                        case "FatherName":
                            return true;
                        case "SSND":
                            return true;
                        case "CanExit":
                            return true;
                        case "CountryOfOrigin":
                            return true;
                        case "Religion":
                            return true;
                        case "VisaTypeName":
                            return true;
                    }
                    break;
                case 38:
                    // For table 38, names with no text once underscores are removed, names
                    // starting with "#", and "TwoCalendars" are excluded.
                    if (Fd.Replace("_", "").NoText() || Fd.StartsWith("#") || Fd == "TwoCalendars")
                        return true;
                    break;
            }
            // Any name not matched above, and every name for other tables, is kept.
            return false;
        }
        #endregion Functions
    }
}
