using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using StaticClasses;

namespace MissionsExecuting.Classes
{
    /// <summary>
    /// Keeps one DataJobInfo per connection string for reuse across jobs.
    /// </summary>
    public class DataJobsClass
    {
        private List<DataJobInfo> DBs = new List<DataJobInfo>();

        public DataExecutingJobsCollection XMLFileCommands(string Lc,DataJobInfo Db)
        {
            TreeObject v = Statics.LoadXMLCommandFile(Lc);
            DataExecutingJobsCollection idx= new DataExecutingJobsCollection(Db);
            idx.Initialize(v);
            return idx;
        }

        /// <summary>
        /// A match needs the stored ConnectionString to equal the lowercased key. A connection that
        /// is not ready is still returned but not cached, so the next call creates it again.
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

        /// <summary>
        /// ExecuteThis returns an empty string on success and the error text otherwise. Location
        /// runs first; only if it succeeds does CallAfterUpdate run. With no ConnectionString
        /// nothing runs and the result counts as accomplished.
        /// </summary>
        public JobResault ExecuteDataMission(yJobToWork jb)
        {
            JobResault r = new JobResault();
            r.Accomplished = false;
            if (!string.IsNullOrEmpty(jb.Location))
            {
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
                            u = Statics.ExecuteThis(jb.Location, S);
                            if (string.IsNullOrEmpty(u))
                            {
                                u = jb.MySubKey.Properties.GetFieldByName("CallAfterUpdate").Trim();
                                if (!string.IsNullOrEmpty(u))
                                {
                                    foreach (DataColumn dt in row.Table.Columns)
                                    {
                                        // Placeholder "Cdot;SelectedFieldValue:<column>Cdot;="
                                        // takes the row value, e.g. column Id with value 7 becomes
                                        // "7".
                                        u = Statics.ReplaceEx(u, "Cdot;SelectedFieldValue:" + dt.ColumnName + "Cdot;=", Convert.ToString(row[dt]));
                                    }
                                    u = Statics.ExecuteThis(u, S);
                                }
                            }
                        }
                        // FormName is optional; without it the result is reported under Location.
                        if (row.Table.Columns.IndexOf("FormName") >= 0) d = Convert.ToString(row["FormName"]);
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
        /// <summary>
        /// Nothing runs without a CallAfterUpdate; the result is then unaccomplished with no error
        /// message.
        /// </summary>
        public JobResault PostDataAPI(yJobToWork jb)
        {
            JobResault r = new JobResault();
            r.Accomplished = false;
            if (!string.IsNullOrEmpty(jb.Location))
            {
                string S = "";
                string U = "";
                string VoidMethod = Statics.ValueToChars(jb.Location, false).Trim();
                if (jb.MySubKey != null && jb.MySubKey.Properties != null)
                {
                    string CallToEx = jb.MySubKey.Properties.GetFieldByName("CallAfterUpdate").Trim();
                    if (!string.IsNullOrEmpty(CallToEx))
                    {
                        CallToEx = Statics.ReplaceEx(CallToEx, "Cdot;", VoidMethod);
                        if (jb.RelatedObject is DataRow)
                        {
                            DataRow row = (DataRow)jb.RelatedObject;
                            foreach (DataColumn dt in row.Table.Columns)
                            {
                                // The column name match is case-insensitive here, unlike the exact
                                // "FormName" lookup in ExecuteDataMission.
                                if (dt.ColumnName.ToLower() == "formname") U = Convert.ToString(row[dt]);
                                CallToEx = Statics.ReplaceEx(CallToEx, "Cdot;SelectedFieldValue:" + dt.ColumnName + "Cdot;=", Convert.ToString(row[dt]));
                            }
                        }                           
                        S = jb.MySubKey.Properties.GetFieldByName("ConnectionString");
                        r.ErrorMessage=Statics.ExecuteThis(CallToEx, S);
                        if (string.IsNullOrEmpty(r.ErrorMessage))
                        {
                            r.Accomplished = true;
                            r.DoneIn = Statics.GetTimeStamp();
                            r.Cmdtype = CommandType.ExecuteAPI;
                            r.EvType = OfflineEventType.ExecuteAPI;
                            // With a formname column, e.g. "Orders" and method "Save", this gives
                            // "Orders.Save".
                            r.FormName = string.IsNullOrEmpty(U) ? jb.Location : U + "." + VoidMethod;
                        }
                    }
                }
            }
            return r;
        }

        /// <summary>
        /// Any exception is caught and its message kept. A message containing "-&gt;" after index 5
        /// still counts as accomplished, e.g. "Step1 -&gt; failed" has it at index 6.
        /// </summary>
        public JobResault ImportData(yJobToWork jb)
        {
            JobResault r = new JobResault();
            r.FileLocation = jb.Location;
            try
            {
                // MySubKey and Properties are not checked here; a null throws into the catch
                // below.
                DataJobInfo dji = this[jb.MySubKey.Properties.GetFieldByName("ConnectionString")];
                DataExecutingJobsCollection Commands = XMLFileCommands(jb.Location, dji);
                if (Commands.Properties != null)
                {
                    r.DoneIn = Statics.GetTimeStamp();
                    r.Cmdtype = CommandType.ImportData;
                    // Read directly from the file rather than through the cached EventType
                    // property.
                    r.EvType=(OfflineEventType)(int)Commands.Properties.GetTreeObjectByName("EventType").GetValue();
                    r.FormName = Convert.ToString(Commands.Properties.GetTreeObjectByName("FormName"));
                }
                // With no parsed jobs, AdditionalCommands are not executed either.
                if (Commands.Jobs != null && Commands.Jobs.Count>0)
                {
                    Commands.ExecuteComands();
                }

                // Set even when the file had no Properties element.
                r.Accomplished = true;
            }
            catch (Exception F)
            {
                if (F.Message.ToLower().LastIndexOf("->")>5) r.Accomplished = true;
                else r.Accomplished = false;
                r.ErrorMessage = F.Message;                
            }
            return r;
        }



    }
}
