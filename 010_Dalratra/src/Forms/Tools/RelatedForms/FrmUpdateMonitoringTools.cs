/*
 * Builds or clears a monitoring database for each name in the DataSource table, as a ProgressForm
 * that moves through numbered steps. Start loads those names into a reader and sizes the progress
 * to their count plus 15. The two handlers hooked to ProgressForm's events share CurObject as the
 * step counter. Step -5 picks or creates the target database, and each non-negative step reads one
 * name and sets up or cleans its table and full-text index. Once the reader runs out, the running
 * failure count selects one of three index-table stages. StartRemoving sets a flag that turns the
 * same path into cleanup only.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsXtra;


namespace Dalratra.Forms.Tools.RelatedForms
{
    public class FrmUpdateMonitoringTools : ProgressForm
    {
        /// <summary>
        /// Menyimpan objek update Monitoring saat ini / sedang diupdate
        /// <br/>Berisi -5 - table reference
        /// </summary>
        public int CurObject;        

        /// <summary>
        /// Holds the result of the last RTB.Read. While true, the step handler works on the current
        /// name; once false, it moves to the index-table stages.
        /// </summary>
        private bool FirstConnection;

        /// <summary>
        /// Counts reads that returned false. After the reader is exhausted it numbers the later
        /// steps 1, 2, 3…, and that number picks the case in LanjutkanNonSinkronColumn.
        /// </summary>
        private int ConnectionFailure;

        /// <summary>
        /// Name of the database that the ...OnCurDB helpers target. It is fixed at step -5, either
        /// as the main database or its "_MONITORING" companion.
        /// </summary>
        private string CurDB;

        /// <summary>
        /// Collects one row per object copied into a name's table. Start replays its rows into the
        /// tables named in the Name column.
        /// </summary>
        private DataTable ObjectDT;

        /// <summary>
        /// Reader over DataSource names, created by Start. The text handler advances it, and the
        /// step handler reads column 0 as the current name.
        /// </summary>
        private TBReader RTB;
        
        /// <summary>
        /// Set only by StartRemoving. When true, every creation and insert is skipped and only
        /// deletes and drops run.
        /// </summary>
        private bool RemovingStandardDB;

        private System.ComponentModel.IContainer components;

        public FrmUpdateMonitoringTools()
        {
            CurObject = -5;
            FirstConnection = false;
            ConnectionFailure = 0;
            CurDB = "";
            ObjectDT = null;
            RTB = null;
            RemovingStandardDB = false;
            components = null;
            InitializeComponent();
            // Progress is driven entirely through these two events, which share CurObject,
            // FirstConnection and ConnectionFailure.
            CurrentStepChanged += new EventHandler(FrmUpdateMonitoringTools_CurrentStepChanged);
            TextWillChange += new EventHandler(FrmUpdateMonitoringTools_TextWillChange);
        }

        private void FrmUpdateMonitoringTools_TextWillChange(object c, EventArgs e)
        {
            // Each non-negative step consumes one reader row here. This is how FirstConnection
            // gets set before the step handler checks it.
            if (CurObject >= 0)
            {
                FirstConnection = RTB.Read();
                if (FirstConnection)
                    detailText = RTB.GetString(0);
                else
                {
                    ConnectionFailure++;
                    // The message is two fixed strings with the failure count between them, so the
                    // text shows how many steps have run past the end of the list.
                    detailText = "FrmUpdateMonitoringTools_SomeObject" + ConnectionFailure.ToString() + "FrmUpdateMonitoringTools_Still";
                }
                return;
            }
            switch (CurObject)
            {
                case -5://table reference
                    detailText = "FrmUpdateMonitoringTools_TableReferenceObject";
                    break;
            }
        }

        private void FrmUpdateMonitoringTools_CurrentStepChanged(object c, EventArgs e)
        {
            // Set-up step. Afterwards CurObject becomes -4, except on the removal path, which
            // increments it itself and returns.
            if (CurObject == -5)
            {
                if (DatabaseProperties.MonitoringUsingIndependentDatabase)
                {
                    CurDB = DatabaseProperties.DatabaseName + "_MONITORING";
                    // The monitoring database is created only if sysdatabases has no entry with
                    // that name. Its data file goes into the directory of the main database's .mdf
                    // file.
                    if (Functions.GetNumber("SELECT COUNT(*) FROM sysdatabases WHERE name = '" + CurDB + "'", "") < 1d)
                    {
                        string pathdb = Functions.GetDirectoryFromPath(Functions.GetString("SELECT filename from " + DatabaseProperties.DatabaseName + ".dbo.sysfiles WHERE upper(filename) like '%.MDF'", ""));
                        Functions.ExcuteThis("CREATE DATABASE " + CurDB + " ON PRIMARY (name=" + CurDB + ", FILENAME='" + pathdb +
                                                                    CurDB + "_Data.mdf" + "')", "");
                    }
                    else if (RemovingStandardDB)
                    {
                        // On removal of an existing monitoring database, its catalog rows are
                        // deleted and ObjectDT is left as it was.
                        Functions.ExcuteThis("DELETE FROM " + CurDB + ".dbo.syscolumns WHERE id > 0", "");
                        Functions.ExcuteThis("DELETE FROM " + CurDB + ".dbo.sysobjects WHERE id > 0 ", "");
                        Functions.ExcuteThis("DELETE FROM " + CurDB + ".dbo.systypes WHERE xtype > 0", "");
                        CurObject++;
                        return;
                    }
                }
                else
                    CurDB = DatabaseProperties.DatabaseName;
                ObjectDT = new DataTable();
                ObjectDT.Columns.Add("RefType", typeof(string));
                ObjectDT.Columns.Add("Name", typeof(string));
                ObjectDT.Columns.Add("Type", typeof(string));
                ObjectDT.Columns.Add("Status", typeof(string));
            }
            else if (!FirstConnection)
            {
                // Because && binds tighter than ||, this reads as CurObject > 0 ||
                // (ConnectionFailure > 0 && RemovingStandardDB). In removal mode, cleanup can run
                // even while CurObject is still 0.
                if (CurObject > 0 || ConnectionFailure > 0 && RemovingStandardDB)
                    LanjutkanNonSinkronColumn(ConnectionFailure);
            }
            else
            {
                // Setup for a name only runs when no user table with that name exists yet on
                // CurDB. The table is built from the FormDef definition stored as 'Create::name'
                // or as the plain name.
                if (!RemovingStandardDB &&
                    GetNumberOnCurDB("SELECT COUNT(*) FROM sysobjects WHERE type = 'U' AND name = '" + SqlText(RTB.GetString(0)) + "'") < 1d)
                {
                    ExecuteOnCurDB(Functions.GetString("SELECT Definition FROM FormDef WHERE Name = 'Create::" + SqlText(RTB.GetString(0)) +
                        "' OR Name = '" + SqlText(RTB.GetString(0)) + "'", DataAccessingType.Read));
                    // The existence check is repeated so that the inserts below only run when the
                    // stored definition really produced the table.
                    if (GetNumberOnCurDB("SELECT COUNT(*) FROM sysobjects WHERE xtype = 'U' AND name = '" + SqlText(RTB.GetString(0)) + "'") > 0d)
                    {
                        ExecuteOnCurDB("INSERT INTO " + SqlIdentifier(RTB.GetString(0)) + "(RefType, Name, Type, Status) " +
                            "SELECT 'View', name, 'View', '*' FROM " + SqlIdentifier(RTB.GetString(0)) + ".dbo.sysobjects WHERE type = 'V'");
                        ExecuteOnCurDB("INSERT INTO " + SqlIdentifier(RTB.GetString(0)) + "(RefType, Name, Type, Status) " +
                            "SELECT 'UserTypes', name, 'UserType', '*' FROM " + SqlIdentifier(RTB.GetString(0)) + ".dbo.systypes WHERE type <> 'S' AND name <> 'sysname' AND userType > 256 AND NOT name LIKE 'tmpObjects'");
                        // Functions, table-valued functions, procedures and user tables are
                        // copied, with the owner name from sysusers placed in the Type column.
                        ExecuteOnCurDB("INSERT INTO " + SqlIdentifier(RTB.GetString(0)) + "(RefType, Name, Type, Status) SELECT dbo.sysobjects.xtype, dbo.sysobjects.name, dbo.sysusers.name AS type, '*' FROM " + SqlIdentifier(RTB.GetString(0)) +
                            ".dbo.sysobjects LEFT OUTER JOIN dbo.sysusers ON dbo.sysobjects.uid = dbo.sysusers.uid WHERE (dbo.sysobjects.xtype IN ('FN', 'TF', 'P', 'U'))");

                        // Lists every object in the database named by the current name except the
                        // name itself. Each object is inserted with status 'I' and also recorded
                        // in ObjectDT.
                        TBReader CTB = Functions.GetTBReader("SELECT name, xtype FROM " + SqlIdentifier(RTB.GetString(0)) + ".dbo.sysobjects WHERE name <> '" + SqlText(RTB.GetString(0)) + "'", DataAccessingType.BufferedReadOnly);
                        while (CTB.Read())
                        {
                            using (var cnn = new System.Data.SqlClient.SqlConnection(Functions.GetConnectionString(CurDB)))
                            {
                                // @Type fills both RefType and Type, so each inserted row carries
                                // the object's xtype twice. For example, a procedure gives ('P',
                                // name, 'P', 'I').
                                var cmd = new System.Data.SqlClient.SqlCommand("INSERT INTO " + SqlIdentifier(RTB.GetString(0)) + "(RefType, Name, Type, Status) VALUES(@Type, @Name, @Type, 'I')", cnn);
                                cmd.Parameters.AddWithValue("@Type", CTB.GetString("xtype"));
                                cmd.Parameters.AddWithValue("@Name", CTB.GetString("name"));
                                cnn.Open();
                                cmd.ExecuteNonQuery();
                            }
                            DataRow row = ObjectDT.NewRow();
                            // For example, object Foo under name Bar with xtype 'U' gives the row
                            // ("dbo.Foo", "dbo.[Bar]", "Object", "U*").
                            row["RefType"] = "dbo." + CTB.GetString("name");
                            row["Name"] = "dbo." + SqlIdentifier(RTB.GetString(0));
                            row["Type"] = "Object";
                            row["Status"] = CTB.GetString("xtype") + "*";
                            ObjectDT.Rows.Add(row);
                        }
                    }
                }

                // Any leftover "<name>_Tmp" table is dropped in both modes.
                if (GetNumberOnCurDB("SELECT COUNT(*) FROM sysobjects WHERE type = 'U' AND name = '" + SqlText(RTB.GetString(0)) + "_Tmp'") > 0d)
                    ExecuteOnCurDB("DROP TABLE " + SqlIdentifier(RTB.GetString(0) + "_Tmp"));
                if (!RemovingStandardDB)
                {
                    // Removes non-system rows but keeps the one named 'Modify::<name>'.
                    ExecuteOnCurDB("DELETE FROM " + SqlIdentifier(RTB.GetString(0)) + " " +
                        "WHERE system = 'N' AND Name <> 'Modify::" + SqlText(RTB.GetString(0)) + "'");
                }
                // This check and drop go through Functions with no CurDB argument, unlike the
                // ...OnCurDB calls around them.
                if (Functions.GetNumber("SELECT COUNT(1) FROM sys.freetexttables where base_table_name = '" +
                    SqlText(RTB.GetString(0)) + "'", DataAccessingType.Read) > 0d)
                    Functions.ExcuteThis("DROP FULLTEXT INDEX ON " + SqlIdentifier(RTB.GetString(0)));
                // In removal mode the method ends here, so CurObject is not advanced for this row.
                if (RemovingStandardDB)
                    return;
                // Recreates the full-text index on Name, keyed by bKey, using CurDB as the catalog
                // name, and then issues USE for the current name.
                Functions.ExcuteThis("CREATE FULLTEXT INDEX ON " + SqlIdentifier(RTB.GetString(0)) + "(Name) KEY INDEX bKey ON " + CurDB + "; USE " + SqlIdentifier(RTB.GetString(0)));
            }
            CurObject++;
        }

        /// <summary>
        /// Stage c cleans one table: 1 is FormIndex, 2 is RelatedIndex and 3 is Remark. Each stage
        /// deletes rows only if the table exists, and refills them unless removing. Any other value
        /// of c does nothing.
        /// </summary>
        private void LanjutkanNonSinkronColumn(int c)
        {
            switch (c)
            {
                case 1:
                    // FormIndex keeps only its three listed names. It is then topped up from
                    // FormIndexCalc with names it lacks, excluding 'Report::' entries.
                    if (Functions.GetNumber("SELECT COUNT(*) FROM sysobjects WHERE type = 'U' AND name = 'FormIndex'", DataAccessingType.Read) > 0d)
                        Functions.ExcuteThis("DELETE FROM FormIndex WHERE Name NOT IN " +
                            "('FormIndex', 'TableIndex', 'FormIndexCalc')");
                    if (RemovingStandardDB)
                        return;
                    Functions.ExcuteThis("INSERT INTO " + CurDB + ".dbo.FormIndex (Name) SELECT Name FROM " + CurDB +
                        ".dbo.FormIndexCalc WHERE Name NOT IN (SELECT Name FROM " + CurDB + ".dbo.FormIndex) AND Name NOT LIKE 'Report::%'");
                    break;
                case 2:
                    if (Functions.GetNumber("SELECT COUNT(*) FROM sysobjects WHERE type = 'U' AND name = 'RelatedIndex'", DataAccessingType.Read) > 0d)
                        Functions.ExcuteThis("DELETE FROM RelatedIndex");
                    if (RemovingStandardDB)
                        return;
                    // RelatedIndex is emptied completely and then refilled from RelationIndex,
                    // except the 'RelatedIndex' entry.
                    Functions.ExcuteThis("INSERT INTO RelatedIndex(Name) SELECT Name FROM RelationIndex WHERE Name NOT IN ('RelatedIndex')");
                    break;
                case 3:
                    if (Functions.GetNumber("SELECT COUNT(*) FROM sysobjects WHERE type = 'U' AND name = 'Remark'", DataAccessingType.Read) > 0d)
                        Functions.ExcuteThis("DELETE FROM Remark WHERE Name NOT IN " +
                            "('FormIndex', 'TableIndex', 'FormIndexCalc')");
                    if (RemovingStandardDB)
                        return;
                    // Remark is copied into CurDB's Remark table, excluding 'Report::' names and
                    // the three index names.
                    Functions.ExcuteThis("INSERT INTO " + CurDB + ".dbo.Remark " +
                        "(Name) SELECT Name FROM Remark WHERE Name NOT LIKE 'Report::%' AND Name NOT IN " +
                        "('FormIndex', 'TableIndex', 'FormIndexCalc')");
                    break;
            }
        }

        private static string SqlIdentifier(string name)
        {
            // Wraps the name in brackets and doubles any ]. For example, a]b becomes [a]]b], and
            // null becomes [].
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes for use inside '...' literals. For example, it's becomes
            // it''s, and null becomes an empty string.
            return (value ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Every ...OnCurDB helper passes CurDB, so its value must be set at step -5 before these
        /// are used.
        /// </summary>
        private int ExecuteOnCurDB(string c)
        {
            return Functions.ExcuteThis(c, CurDB);
        }

        private double GetNumberOnCurDB(string c)
        {
            return Functions.GetNumber(c, CurDB);
        }

        private string GetStringOnCurDB(string c)
        {
            return Functions.GetString(c, CurDB);
        }

        /// <summary>
        /// Memulai proses konfirmasi update
        /// </summary>
        public void StartRemoving()
        {
            // The flag stays set for the life of the form, since nothing here resets it.
            RemovingStandardDB = true;
            Start();
        }

        /// <summary>
        /// Memulai proses konfirmasi update
        /// </summary>
        public void Start()
        {
            RTB = Functions.GetTBReader("SELECT Name FROM DataSource", DataAccessingType.BufferedReadOnly);
            // Progress length is the number of DataSource rows plus 15 extra steps, which gives
            // room for the set-up and index-table stages.
            StartProgress("", RTB.Count + 15);
            if (ObjectDT != null)
                foreach (DataRow r in ObjectDT.Rows)
                {
                    // A row is inserted only when the target table has no rows at all. The column
                    // list (RefType, Status, Name, Type) receives RefType, Status, RefType, Type,
                    // so Name gets the RefType value.
                    ExecuteOnCurDB("IF NOT EXISTS (SELECT * FROM " + Functions.CString(r["Name"]) + ") INSERT INTO " + Functions.CString(r["Name"]) +
                        "(RefType, Status, Name, Type) VALUES('" + SqlText(Functions.CString(r["RefType"])) + "', '" + SqlText(Functions.CString(r["Status"])) + "', '" +
                        SqlText(Functions.CString(r["RefType"])) + "', '" + SqlText(Functions.CString(r["Type"])) + "')");
                }
            // Closes the form as soon as the replay loop ends.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            // clean up any resources being used
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose (disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FrmUpdateMonitoringTools";
        }



    }
}
