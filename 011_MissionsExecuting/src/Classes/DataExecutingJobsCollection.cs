/*
 * Turns a "Commands" tree into SQL work for one record and runs it against a DataJobInfo.
 * Initialize must run first. It keeps the Properties node, builds DataExecutingJob entries from
 * the ObjectUpdateStatement section into Jobs, and collects raw statements from CommandInsert.
 * ExecuteComands then reads EventType, Source, GuideField and RecordID from that Properties node.
 * It issues a delete or per-job insert and update statements, then runs the collected extra
 * statements.
 */
using System;
using System.Collections.Generic;
using StaticClasses;
using System.Data;

namespace MissionsExecuting.Classes
{
    public class DataExecutingJobsCollection : List<DataExecutingJob>
    {
        public DataJobInfo Database;
        public List<DataExecutingJob> Jobs;
        public TreeObject Properties;
        /// <summary>
        /// None means the event type has not yet been read from Properties; see EventType.
        /// </summary>
        private OfflineEventType mType=OfflineEventType.None;
        /// <summary>
        /// Filled by Initialize from CommandInsert, and run after the job statements in
        /// ExecuteComands.
        /// </summary>
        private List<string> AdditionalCommands=new List<string>();

        public DataExecutingJobsCollection(DataJobInfo _db)
        {
            Database = null;
            mType = OfflineEventType.None;
            Database = _db;
        }
         
        public OfflineEventType EventType
        {
            get
            {
                // Read from the "EventType" node and cached. If the stored value is itself None,
                // it is read again on every call. Properties must already be set by Initialize.
                if (mType == OfflineEventType.None) mType = (OfflineEventType)(int)Properties.GetTreeObjectByName("EventType").GetValue();
                return mType;
            }
        }
        public void Initialize(TreeObject fData)
        {
            // Cleared so that a repeated Initialize does not run earlier extra statements again;
            // Jobs is likewise replaced below.
            AdditionalCommands.Clear();
            if (fData.ToString() != "Commands") throw new Exception("Top element has to be \"Commands\" in DataExecutingJobsCollection.Initialize(...)");
            Jobs = new List<DataExecutingJob>();
            string d = "";
            string dd = "";
            if (fData.Items != null)
            {
                foreach (TreeObject o in fData.Items)
                {
                    string s = o.ToString();
                    if (s == null) continue;
                    if (s == "Properties")
                    {
                        Properties = o;
                        // Both values are lowercased: d is compared with job source names below,
                        // and dd is substituted into the extra statements.
                        d = Convert.ToString(Properties.GetTreeObjectByName("ExecutionSource")).ToLower();
                        dd = Convert.ToString(Properties.GetTreeObjectByName("PrimaryKeyValue")).ToLower();
                        continue;
                    }
                    if (s == "CommandInsert")
                    {
                        if (o.Items != null)
                        {
                            foreach (TreeObject ddd in o.Items)
                            {
                                TreeObject eee = ddd;
                                if (eee.Items != null)
                                {
                                    string wqs = "";
                                    foreach (TreeObject www in eee.Items)
                                    {
                                        if (!string.IsNullOrEmpty(www.Value))
                                        {
                                            wqs = Convert.ToString(www.Value);
                                            // Every "Cdot;" becomes the lowercased primary key
                                            // between semicolons. For example, with
                                            // PrimaryKeyValue "ABC", the text "x Cdot; y" becomes
                                            // "x ;abc; y".
                                            wqs = Statics.ReplaceEx(wqs, "Cdot;", ";" + dd + ";");
                                            AdditionalCommands.Add(wqs);
                                        }
                                    }
                                }
                            }
                        }
                        continue;
                    }
                    if (s == "ObjectUpdateStatement")
                    {
                        if (o.Items != null)
                        {
                            foreach (TreeObject ddd in o.Items)
                            {
                                TreeObject eee = ddd;
                                if (eee.Items != null)
                                {
                                    int i = 0;

                                    List<TreeObject> NameValue = null;
                                    for (i = 0; i < eee.Items.Count; i++)
                                    {
                                        // A first child named "properties" (in any case) is not a
                                        // job; its children are passed as NameValue to every later
                                        // job in the same group. Any other child that has children
                                        // becomes a job, together with its index i.
                                        if (i == 0 && eee.Items[0].Name.ToLower() == "properties") NameValue = eee.Items[0].Items;
                                        else if (eee.Items[i].Items != null)
                                        {
                                            Jobs.Add(new DataExecutingJob(this, eee.Items[i].Items, eee.Name, i, NameValue));
                                        }
                                    }
                                }
                            }
                        }
                        // Each job whose SourceName equals d is moved to index 0. With [A, S1, B,
                        // S2], where S1 and S2 match, i=1 gives [S1, A, B, S2] and i=3 gives [S2,
                        // S1, A, B]. Matching jobs therefore lead, with later matches first.
                        if (Jobs.Count > 1)
                        {
                            for (int i = 0; i < Jobs.Count; i++)
                            {
                                if (Jobs[i].SourceName == d)
                                {
                                    DataExecutingJob v = Jobs[i];
                                    Jobs.RemoveAt(i);
                                    Jobs.Insert(0, v);
                                }
                            }
                        }
                        continue;
                    }
                }
            }
        }
        public string RecordID
        {
            get 
        	{
                return Convert.ToString(Properties.GetTreeObjectByName("PrimaryKeyValue"));
	        }
        }
        public string Source
        {
	        get 
	        { 
		        return Convert.ToString(Properties.GetTreeObjectByName("ExecutionSource")); 
	        }
        }
        public string GuideField
        {
	        get 
	        { 
		        return Convert.ToString(Properties.GetTreeObjectByName("GuideField")); 
	        }
        }
        /// <summary>
        /// Returns true whenever it finishes; exceptions from the database calls are not caught
        /// here. Event types other than delete, insert and update run only the extra statements.
        /// </summary>
        public bool ExecuteComands()
        {
            string s = "";
            string v = Source.ToLower();
            switch (EventType)
            {
                case OfflineEventType.RecordDelete:
                    Database.ExecuteThis("DELETE FROM " + Source + " WHERE " + GuideField + "=" + RecordID + ";");
                    break;
                case OfflineEventType.RecordInsert:
                case OfflineEventType.RecordUpdate:
                    // Decides whether jobs on the main source update the existing row or insert a
                    // new one.
                    bool b = (Database.GetNumber("SELECT COUNT(*) FROM " + Source + " WHERE " + GuideField + "=" + RecordID + ";") > 0.0);
                    List<string> Creators = new List<string>();
                    for (int i = 0; i < Jobs.Count; i++)
                    {
                        DataExecutingJob o = Jobs[i];
                        if (o.SourceName == v)
                        {
                            if (b) s = o.GetUpdateStatement();
                            else s = o.GetInsertStatement(false);
                        }
                        else
                        {
                            // For other sources the flag is true only for the first job of each
                            // SourceName, which is tracked in Creators. For example, two jobs on
                            // "items" get true and then false.
                            s = o.GetInsertStatement(!Creators.Contains(o.SourceName));
                            Creators.Add(o.SourceName);
                        }
                        if (!string.IsNullOrEmpty(s)) Database.ExecuteThis(s);
                    }
                    break;
            }

            // Runs for every event type, after the main statements, in the order the statements
            // were collected.
            foreach (string sd in AdditionalCommands) Database.ExecuteThis(sd);

            return true;
        }
    }
}
