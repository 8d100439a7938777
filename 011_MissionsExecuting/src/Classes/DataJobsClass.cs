/*
 * Runs data jobs described by job records against SQL Server connection strings.
 * ExecuteDataMission and PostDataAPI take the DataRow attached to a job and put parameters holding
 * that row's values into the CallAfterUpdate text through SelectedFieldValue. They run the result
 * with ExecuteThis, where an empty return string means success. ImportData loads an XML command
 * file into a DataExecutingJobsCollection, bound to a DataJobInfo taken from the DBs cache, and
 * runs its jobs. Each public method returns a JobResault that holds a timestamp, command and event
 * type and form name on success, or else the error message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using StaticClasses;

namespace MissionsExecuting.Classes
{
    public class DataJobsClass
    {
        /// <summary>
        /// Cache of DataJobInfo objects kept across lookups made by the indexer; only ones that
        /// report IsReady are added.
        /// </summary>
        private List<DataJobInfo> DBs = new List<DataJobInfo>();

        /// <summary>
        /// Loads the command file at Lc into a tree, then Initialize fills the collection bound to
        /// Db before it is returned.
        /// </summary>
        public DataExecutingJobsCollection XMLFileCommands(string Lc,DataJobInfo Db)
        {
            TreeObject v = Statics.LoadXMLCommandFile(Lc);
            DataExecutingJobsCollection idx= new DataExecutingJobsCollection(Db);
            idx.Initialize(v);
            return idx;
        }

        /// <summary>
        /// Compares the lowercased CnStr with each cached ConnectionString. On a miss it builds a
        /// new DataJobInfo, which is cached only when IsReady, so one that is not ready is rebuilt
        /// on every lookup.
        /// </summary>
        private DataJobInfo this[string CnStr]
        {
            get
            {
                string l = CnStr.ToLower();
                foreach (DataJobInfo w in DBs)
                {
                    if (w.ConnectionString == l) return w;
                }
                DataJobInfo r = new DataJobInfo(CnStr);
                if (r.IsReady) DBs.Add(r);
                return r;
            }
        }

        public JobResault ExecuteDataMission(yJobToWork jb)
        {
            JobResault r = new JobResault();
            r.Accomplished = false;
            if (!string.IsNullOrEmpty(jb.Location))
            {
                // With no properties or no DataRow, the result stays not accomplished and carries
                // no error message.
                if (jb.MySubKey != null && jb.MySubKey.Properties != null)
                {
                    if (jb.RelatedObject is DataRow)
                    {
                        DataRow row = (DataRow)jb.RelatedObject;
                        string S = jb.MySubKey.Properties.GetFieldByName("ConnectionString");
                        string u="";
                        string d="";
                        if (!string.IsNullOrEmpty(S))
                        {
                            // The Location text runs first, and CallAfterUpdate runs only when
                            // that returns an empty string, meaning success; either step's error
                            // ends up in u.
                            u = Statics.ExecuteThis(jb.Location, S);
                            if (string.IsNullOrEmpty(u))
                            {
                                u = jb.MySubKey.Properties.GetFieldByName("CallAfterUpdate").Trim();
                                if (!string.IsNullOrEmpty(u))
                                {
                                    SqlCommand Cmd = new SqlCommand();
                                    foreach (DataColumn dt in row.Table.Columns)
                                    {
                                        u = SelectedFieldValue(u, Cmd, dt, row[dt]);
                                    }
                                    Cmd.CommandText = u;
                                    u = ExecuteThis(Cmd, S);
                                }
                            }
                        }
                        // FormName from the row, when present, overrides jb.Location as the
                        // reported form name.
                        if (row.Table.Columns.IndexOf("FormName") >= 0) d = Convert.ToString(row["FormName"]);
                        // When ConnectionString is empty nothing is executed, u stays "" and the
                        // job still counts as accomplished.
                        if (string.IsNullOrEmpty(u))
                        {
                            r.Accomplished = true;
                            r.DoneIn = Statics.GetTimeStamp();
                            r.Cmdtype = CommandType.ExecuteAPI;
                            r.EvType = OfflineEventType.ExecuteAPI;
                            r.FormName = string.IsNullOrEmpty(d) ? jb.Location : d;
                        }
                        else
                        {
                            r.ErrorMessage = u;
                        }
                    }

                }
            }
            return r;
        }
        public JobResault PostDataAPI(yJobToWork jb)
        {
            JobResault r = new JobResault();
            r.Accomplished = false;
            if (!string.IsNullOrEmpty(jb.Location))
            {
                string S = "";
                string U = "";
                // VoidMethod replaces every "Cdot;" marker in CallAfterUpdate before column
                // placeholders are substituted, and is also appended to the reported form name.
                string VoidMethod = Statics.ValueToChars(jb.Location, false).Trim();
                if (jb.MySubKey != null && jb.MySubKey.Properties != null)
                {
                    string CallToEx = jb.MySubKey.Properties.GetFieldByName("CallAfterUpdate").Trim();
                    if (!string.IsNullOrEmpty(CallToEx))
                    {
                        CallToEx = Statics.ReplaceEx(CallToEx, "Cdot;", VoidMethod);
                        SqlCommand Cmd = new SqlCommand();
                        if (jb.RelatedObject is DataRow)
                        {
                            DataRow row = (DataRow)jb.RelatedObject;
                            foreach (DataColumn dt in row.Table.Columns)
                            {
                                // The last column named formname, case ignored, supplies U; for
                                // example, U "Orders" and VoidMethod "Save" report "Orders.Save".
                                if (dt.ColumnName.ToLower() == "formname") U = Convert.ToString(row[dt]);
                                CallToEx = SelectedFieldValue(CallToEx, Cmd, dt, row[dt]);
                            }
                        }                           
                        S = jb.MySubKey.Properties.GetFieldByName("ConnectionString");
                        Cmd.CommandText = CallToEx;
                        r.ErrorMessage=ExecuteThis(Cmd, S);
                        if (string.IsNullOrEmpty(r.ErrorMessage))
                        {
                            r.Accomplished = true;
                            r.DoneIn = Statics.GetTimeStamp();
                            r.Cmdtype = CommandType.ExecuteAPI;
                            r.EvType = OfflineEventType.ExecuteAPI;
                            r.FormName = string.IsNullOrEmpty(U) ? jb.Location : U + "." + VoidMethod;
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Puts a parameter of Cmd, holding the row's value, in place of the column's placeholder
        /// (Cdot;SelectedFieldValue:, the column's name, Cdot;=; first match, case ignored). A
        /// placeholder written in quotes, as for a text value, is taken with its quotes.
        /// </summary>
        private static string SelectedFieldValue(string Qr, SqlCommand Cmd, DataColumn dt, object Value)
        {
            // Example: column Price with ordinal 2 maps the placeholder for Price to
            // @SelectedFieldValue2; the ordinal keeps parameter names unique per column.
            string Fd = "Cdot;SelectedFieldValue:" + dt.ColumnName + "Cdot;=", Pr = "@SelectedFieldValue" + dt.Ordinal;
            string Rt = Statics.ReplaceEx(Statics.ReplaceEx(Qr, "'" + Fd + "'", Pr), Fd, Pr);
            // A parameter is added only when a placeholder was replaced, so columns that the text
            // does not mention add nothing to Cmd.
            if (Rt != Qr) Cmd.Parameters.AddWithValue(Pr, Value);
            return Rt;
        }

        /// <summary>
        /// Runs Cmd on the connection string yCon as Statics.ExecuteThis runs text: "" on success,
        /// else the exception message.
        /// </summary>
        private static string ExecuteThis(SqlCommand Cmd, string yCon)
        {
            try
            {
                // The connection is opened here and disposed when the block ends, so Cmd is left
                // holding a closed connection.
                using (SqlConnection connection = new SqlConnection(yCon))
                {
                    connection.Open();
                    Cmd.Connection = connection;
                    Cmd.CommandTimeout = 150000;
                    Cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            return "";
        }

        public JobResault ImportData(yJobToWork jb)
        {
            JobResault r = new JobResault();
            r.FileLocation = jb.Location;
            try
            {
                // The cached DataJobInfo for this connection string is shared with the commands
                // loaded from the file at jb.Location.
                DataJobInfo dji = this[jb.MySubKey.Properties.GetFieldByName("ConnectionString")];
                DataExecutingJobsCollection Commands = XMLFileCommands(jb.Location, dji);
                if (Commands.Properties != null)
                {
                    r.DoneIn = Statics.GetTimeStamp();
                    r.Cmdtype = CommandType.ImportData;
                    // The EventType node's value is cast through int to the event enum; FormName
                    // is the node converted to text.
                    r.EvType=(OfflineEventType)(int)Commands.Properties.GetTreeObjectByName("EventType").GetValue();
                    r.FormName = Convert.ToString(Commands.Properties.GetTreeObjectByName("FormName"));
                }
                if (Commands.Jobs != null && Commands.Jobs.Count>0)
                {
                    // Jobs run only when present; the result is marked accomplished even when
                    // there are no Properties and no jobs.
                    Commands.ExecuteComands();
                }

                r.Accomplished = true;
            }
            catch (Exception F)
            {
                // An error whose message has "->" after its sixth character still counts as
                // accomplished, but its message is kept as ErrorMessage.
                if (F.Message.ToLower().LastIndexOf("->")>5) r.Accomplished = true;
                else r.Accomplished = false;
                r.ErrorMessage = F.Message;                
            }
            return r;
        }



    }
}
