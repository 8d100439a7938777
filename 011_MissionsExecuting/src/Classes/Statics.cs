/*
 * Shared helpers for a job runner: a result record whose Description turns one finished job into a
 * multi-line report, a forward-only cursor over a DataTable, a wrapper that reads a key's values
 * into properties and the command kinds they imply, and a list that collects jobs to run. Statics
 * runs SQL Server statements and queries, formats values as SQL text, and loads an XML command
 * file into a TreeObject tree. MsgBoxTools wraps Windows Forms message boxes. The static classes
 * hold no state; a reader, folder or job list holds only what it is given.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using StaticClasses;

namespace MissionsExecuting.Classes
{
    /// <summary>
    /// Outcome of one job. The first constructor leaves ErrorMessage empty and the second takes it;
    /// both set every field.
    /// </summary>
    public struct JobResault
    {
        public DateTime DoneIn;
        public Boolean Accomplished;
        public String FormName;
        public CommandType Cmdtype;
        public OfflineEventType EvType;
        public String ErrorMessage;
        public String FileLocation;
        public JobResault(DateTime _doneIn, Boolean _accomplished, String _formName, CommandType _cmdtype, OfflineEventType _evType, String _loc)
        {
            DoneIn = _doneIn;
            Accomplished = _accomplished;
            FormName = _formName;
            Cmdtype = _cmdtype;
            EvType = _evType;
            ErrorMessage = "";
            FileLocation = _loc;
        }
        public JobResault(DateTime _doneIn, Boolean _accomplished, String _formName, CommandType _cmdtype, OfflineEventType _evType, String _errMsg, String _loc)
        {
            DoneIn = _doneIn;
            Accomplished = _accomplished;
            FormName = _formName;
            Cmdtype = _cmdtype;
            EvType = _evType;
            ErrorMessage = _errMsg;
            FileLocation = _loc;
        }

        public String Description
        {
            get
            {
                // Lines are joined by CRLF: the "Job location - time" header, a TypeDone line only
                // for ImportData, an Event line only for insert, update or delete, a FormName line
                // when the name is not empty, then "succeeded", or "failed" followed by an Error
                // line when a message exists. A failed job of another command type and event, with
                // an empty form name and a message, therefore gives three lines: header, "failed"
                // and the Error line.
                String res = "Job " + FileLocation + " - " + DoneIn.ToString("dd.MM.yyyy hh:mm:ss");
                switch (Cmdtype)
                {
                    case CommandType.ImportData:
                        if (res.Length > 0) res += "\r\n";
                        res += "{0}: {1}".F("TypeDone", Cmdtype.ToString());
                        break;
                }
                switch (EvType)
                {
                    case OfflineEventType.RecordInsert:
                    case OfflineEventType.RecordUpdate:
                    case OfflineEventType.RecordDelete:
                        if (res.Length > 0) res += "\r\n";
                        res += "{0}: {1}".F("Event", EvType.ToString());
                        break;
                    default:
                        break;
                }
                if (FormName != "")
                {
                    if (res.Length > 0) res += "\r\n";
                    res += "{0}: {1}".F("FormName", FormName);
                }
                if (res.Length > 0) res += "\r\n";
                if (Accomplished)
                {
                    res += "succeeded";
                }
                else
                {
                    res += "failed";
                    if (ErrorMessage != "")
                    {
                        if (res.Length > 0) res += "\r\n";
                        res += "{0}: {1}".F("Error", ErrorMessage);
                    }
                }
                return res;
            }
        }


    }

    /// <summary>
    /// Mirrors a data reader. The row index starts at -1, so Read must be called and return true
    /// before CurrentRow, the indexer or the Get methods are used.
    /// </summary>
    public class TbReader
    {
        private int Crindex;
        public DataTable Table;
        public int CurRowIndex
        {
            get
            {
                return Crindex;
            }
        }

        public TbReader(DataTable _db)
        {
            Crindex = -1;
            Table = null;
            Crindex = -1;
            Table = _db;
        }
        public DataRow CurrentRow
        {
            get
            {
                return Table.Rows[Crindex];
            }
        }
        /// <summary>
        /// Advances first and then tests. With 2 rows, successive calls return true, true, false. A
        /// null table gives false without moving the index.
        /// </summary>
        public Boolean Read()
        {
            if (Table == null) return false;
            Crindex++;
            return Crindex < Table.Rows.Count;
        }
        public Object this[String Fw]
        {
            get
            {
                return Table.Rows[Crindex][Fw];
            }
        }
        /// <summary>
        /// A DBNull column value gives "" through its ToString.
        /// </summary>
        public String GetText(String Fw)
        {
            return (this[Fw]).ToString();
        }

        /// <summary>
        /// The cast does no conversion, so the column must already hold a DateTime; DBNull or text
        /// throws InvalidCastException.
        /// </summary>
        public DateTime GetDate(String Fw)
        {
            return (DateTime)(Object)(this[Fw]);
        }
    }


    /// <summary>
    /// Properties and MyCommands are both rebuilt by LoadKey, which each constructor calls.
    /// </summary>
    public class yRegMissionFolder
    {
        private TreeSubKey myKey;
        private yMissionType missionType;
        public ValuesCollection Properties = null;
        public List<CommandType> MyCommands = null;

        public TreeSubKey MyKey
        {
            get
            {
                return myKey;
            }
        }

        /// <summary>
        /// Dereferences the key, so it needs a folder built from a non-null key.
        /// </summary>
        public String Name
        {
            get { return myKey.KeyName; }
        }


        /// <summary>
        /// The linear scan keeps MyCommands free of duplicates. For example, "script" and "api"
        /// under an ExecuteStatement mission leave a single ExecuteStatement entry.
        /// </summary>
        public void AddCommand(CommandType _cmd)
        {
            foreach (CommandType cmd in MyCommands)
            {
                if (cmd == _cmd)
                    return;
            }
            MyCommands.Add(_cmd);
        }

        /// <summary>
        /// Uses FolderFilesPosting as the mission type, which only affects how an "api" value maps
        /// to a command.
        /// </summary>
        public yRegMissionFolder(TreeSubKey srcKey) : this(srcKey, yMissionType.FolderFilesPosting)
        {
        }

        public yRegMissionFolder(TreeSubKey srcKey, yMissionType _missionType)
        {
            missionType = yMissionType.FolderFilesPosting;
            MyCommands = null;
            missionType = _missionType;
            LoadKey(srcKey);
        }

        private void LoadKey(TreeSubKey o)
        {
            MyCommands = new List<CommandType>();
            Properties = new ValuesCollection();
            myKey = o;
            // A null key leaves both collections empty.
            if (myKey != null)
            {
                foreach (RegValue value in myKey)
                {
                    Properties.Add(value.KeyName, value.KeyValue);
                    // Names are compared lower-cased, so "Source" and "SOURCE" both match. Each
                    // value has already been copied to Properties under its original name. "type"
                    // adds a DoType entry built from the value text with F and the key name.
                    // "source" adds ImportData only when its value is not null. "script" adds
                    // ExecuteStatement. Other names add no command.
                    String Prp = value.KeyName.ToLower();
                    if (Prp == null) continue;
                    if (Prp == "type")
                    {
                        Properties.Add("DoType", value.KeyValue.ToString().F(o.KeyName));
                        continue;
                    }
                    if (value.KeyValue != null)
                        if (Prp == "source")
                        {
                            AddCommand(CommandType.ImportData);
                            continue;
                        }
                    if (Prp == "script")
                    {
                        AddCommand(CommandType.ExecuteStatement);
                        continue;
                    }
                    if (Prp == "api")
                    {
                        // An "api" value becomes ExecuteStatement for an ExecuteStatement mission
                        // and ExecuteAPI for any other mission type.
                        switch (missionType)
                        {
                            case yMissionType.ExecuteStatement:
                                AddCommand(CommandType.ExecuteStatement);
                                break;
                            default:
                                AddCommand(CommandType.ExecuteAPI);
                                break;
                        }
                        continue;
                    }
                }

            }
        }
    }

    /// <summary>
    /// A typed list with no added behaviour.
    /// </summary>
    public class yRegMissionFolderCollection : List<yRegMissionFolder>
    {
        public yRegMissionFolderCollection()
        {
        }
    }

    public class yWorkJobs
    {
        public List<yJobToWork> Items;


        public yWorkJobs()
        {
            Items = null;
            Items = new List<yJobToWork>();
        }
        public void AddJob(CommandType _tp, String _lc, yRegMissionFolder _sbKp, double _srtID)
        {
            AddJob(_tp, _lc, _sbKp, _srtID, null);
        }
        /// <summary>
        /// Appends without checking for duplicates or ordering. SortNumber is only stored here, and
        /// the four-argument overload passes a null RelatedObject.
        /// </summary>
        public void AddJob(CommandType _tp, String _lc, yRegMissionFolder _sbKp, double _srtID, object _relatedObject)
        {
            yJobToWork j;
            j = new yJobToWork();
            j.CommandType = _tp;
            j.Location = _lc;
            j.MySubKey = _sbKp;
            j.SortNumber = _srtID;
            j.RelatedObject = _relatedObject;
            Items.Add(j);
        }
        public int Count
        {
            get
            {
                return Items.Count;
            }
        }
    }

    public static class Statics
    {
        /// <summary>
        /// Failures come back as text rather than as exceptions. An empty result means the
        /// statement ran; any other result is the exception message from opening the connection or
        /// running the command.
        /// </summary>
        public static String ExecuteThis(String Qr, String yCon)
        {
            try
            {
                SqlConnection connection = new SqlConnection(yCon);
                connection.Open();
                SqlCommand command = new SqlCommand(Qr, connection);
                // SqlCommand.CommandTimeout is measured in seconds.
                command.CommandTimeout = 150000;
                command.ExecuteNonQuery();
                connection.Close();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "";
        }

        public static DataTable GetTable(String Qr, String yCon)
        {
            Qr = Qr.Trim();
            // Text that does not contain "select" anywhere, in any case, is taken as a table name,
            // so " Orders " becomes "select * from Orders". Because the test is a substring match,
            // text that merely contains "select" is run as given. Unlike ExecuteThis, exceptions
            // from Fill reach the caller.
            if (!Qr.ToLower().Contains("select")) Qr = "select * from " + Qr;
            SqlDataAdapter adapter = new SqlDataAdapter(Qr, yCon);
            DataTable table = new DataTable();
            adapter.Fill(table);
            return table;
        }
        public static Boolean RunCommand(String[] Args)
        {
            return false;
        }

        /// <summary>
        /// Replaces the first occurrence of Find (case ignored) with Replacement, so a text such as
        /// "exec Cdot; @ID=Cdot;SelectedFieldValue:IDCdot;=" keeps its later placeholders for the
        /// next call.
        /// </summary>
        public static String ReplaceEx(String Source, String Find, String Replacement)
        {
            if (String.IsNullOrEmpty(Source) || String.IsNullOrEmpty(Find)) return Source;
            int i = Source.IndexOf(Find, StringComparison.OrdinalIgnoreCase);
            if (i < 0) return Source;
            // Example: Source "a X b X", Find "x" and Replacement "1" give "a 1 b X".
            return Source.Substring(0, i) + Replacement + Source.Substring(i + Find.Length);
        }

        public static DateTime GetTimeStamp()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// The text of a value (null and DBNull give ""); Quoted wraps it as an SQL text literal.
        /// </summary>
        public static String ValueToChars(Object Value, Boolean Quoted)
        {
            String s = TS.ToString(Value);
            // Inner quotes are doubled, so it's becomes 'it''s'. With Quoted false the text is
            // returned unchanged.
            return Quoted ? "'" + s.Replace("'", "''") + "'" : s;
        }

        /// <summary>
        /// Reads a command file into a tree: each element is a TreeObject named after it; an element
        /// with child elements holds them in Items, any other keeps its text in Value. A "Type"
        /// attribute (a .NET type name such as System.Int32, or System.DBNull) gives the typed value
        /// in Tag; without it Tag is the text.
        /// </summary>
        public static TreeObject LoadXMLCommandFile(String FileLocation)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(FileLocation);
            return XmlToTreeObject(doc.DocumentElement);
        }

        /// <summary>
        /// Recursive. Only element children count, and text and comment nodes are skipped, so an
        /// element that holds only text becomes a leaf.
        /// </summary>
        private static TreeObject XmlToTreeObject(System.Xml.XmlElement e)
        {
            TreeObject o = new TreeObject(e.LocalName);
            foreach (System.Xml.XmlNode n in e.ChildNodes)
            {
                if (n is System.Xml.XmlElement)
                {
                    if (o.Items == null) o.Items = new List<TreeObject>();
                    o.Items.Add(XmlToTreeObject((System.Xml.XmlElement)n));
                }
            }
            // An element with child elements returns here, and its own text and Type attribute are
            // ignored.
            if (o.Items != null) return o;
            o.Value = e.InnerText;
            // GetAttribute returns "" when the attribute is missing.
            String tp = e.GetAttribute("Type");
            // Type.GetType is told to throw for an unknown name. The invariant culture fixes
            // number and date parsing, so <Rate Type="System.Double">1.5</Rate> gives a Tag of 1.5
            // in any locale.
            if (tp == "") o.Tag = o.Value;
            else if (tp == "System.DBNull") o.Tag = DBNull.Value;
            else o.Tag = Convert.ChangeType(o.Value, Type.GetType(tp, true), System.Globalization.CultureInfo.InvariantCulture);
            // Leaves get Value as the raw text and Tag as the typed value; branches keep both
            // unset.
            return o;
        }
    }

    /// <summary>
    /// Thin wrappers over MessageBox.Show. The overloads without T use a fixed default title.
    /// </summary>
    public static class MsgBoxTools
    {
        public static Boolean ShowQuastion(String _message)
        {
            return ShowQuastionT(_message, "ddr0UD7F173AdQEagF");
        }
        public static Boolean ShowQuastionT(String _message, String _title)
        {
            // True only when the user picks Yes.
            return MsgBox(_message, _title, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes;
        }
        public static void ShowInfo(String _message)
        {
            ShowInfoT(_message, "ddr0UD7F173AdQEagF");
        }
        public static void ShowInfoT(String _message, String _title)
        {
            MsgBox(_message, _title, MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
        public static DialogResult MsgBox(String _message, String _title,
            MessageBoxButtons _buttons, MessageBoxIcon _icn)
        {
            return MessageBox.Show(_message, _title, _buttons, _icn);
        }
    }
}
