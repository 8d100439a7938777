/*
 * Stores each job as its own XML file in the folder that ProgramProperties gives for "Jobs", named
 * by job ID plus ".xml". GetJobs lists that folder and passes each file to ReadJob(string), which
 * reduces the name to an ID, loads the file and hands the first child of the JobOperation root to
 * ReadJob(XmlNode). That method fills an SpJob one element at a time and recurses into Items.
 * SaveJob writes the same shape back: a JobOperation root holding one Job element, with children
 * nested under Items. Connection strings go through ServiceTools.PassCode on save and RePassCode
 * on read, with DBName as the first argument in both calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace TransactionsController.Classes
{
    public static class JobsTools
    {

        public static List<SpJob> GetJobs()
        {
            List<SpJob> Result = new List<SpJob>();
            string Path = ProgramProperties.GetLocationFor("Jobs");

            if (Directory.Exists(Path))
            {
                // The trailing backslash lets GetFiles return paths that ReadJob can split on
                // backslashes.
                if (!Path.EndsWith("\\"))
                    Path += "\\";

                string File;
                SpJob Jb;

                // GetFiles returns every file, not only .xml. A file named "a.txt" becomes the ID
                // "a.txt", whose "a.txt.xml" does not exist, so it comes back with Accepted false
                // and is dropped.
                foreach (string iFile in Directory.GetFiles(Path))
                {
                    File = iFile;
                    Jb = ReadJob(File);
                    if (Jb.Accepted)
                        Result.Add(Jb);
                }
            }
            return Result;
        }
        public static SpJob ReadJob(string JpID)
        {

            SpJob Result = new SpJob();
            // Takes either a bare ID or a full path. For example "C:\Jobs\ABC.xml" becomes
            // "c:\jobs\abc", and cutting up to each backslash leaves "abc", so the reloaded path
            // and JopID are lower-case.
            JpID = JpID.ToLower().Replace(".xml", "");
            while (JpID.IndexOf("\\") > -1)
                JpID = JpID.Substring(JpID.IndexOf("\\") + 1);

            string FileName = ProgramProperties.GetLocationFor("Jobs");
            if (!FileName.EndsWith("\\"))
                FileName += "\\";
            FileName = FileName + JpID + ".xml";
            if (!File.Exists(FileName))
            {
                Result.Accepted = false;
                return Result;
            }

            try
            {
                XmlDocument xD = new XmlDocument();
                // With no resolver, external resources such as DTDs are not fetched while the file
                // loads.
                xD.XmlResolver = null;
                xD.Load(FileName);

                // If the root has another name, the list is empty and Item(0) is null; the catch
                // below then rejects the job.
                XmlNodeList xL = xD.SelectNodes("JobOperation");

                if (xL == null || xL.Item(0).ChildNodes.Count < 1)
                {
                    Result.Accepted = false;
                    return Result;
                }

                // Only the first child is read, which matches the single Job element that SaveJob
                // writes under the root.
                XmlNode xD2 = xL.Item(0).FirstChild;
                if (xD2 == null)
                {
                    Result.Accepted = false;
                    return Result;
                }

                // ReadJob(XmlNode) returns a new SpJob that replaces Result, so JopID and Accepted
                // must be set after this call.
                Result = ReadJob(xD2);
                Result.JopID = JpID;
                Result.Accepted = true;
            }
            catch (Exception)
            {
                // Any exception while loading or reading rejects the job instead of reaching the
                // caller.
                Result.Accepted = false;
                return Result;
            }
            return Result;
        }
        /// <summary>
        /// Element names are matched after lower-casing them. Unknown elements are ignored, and
        /// missing ones keep the SpJob defaults.
        /// </summary>
        public static SpJob ReadJob(XmlNode Nd)
        {
            SpJob Result = new SpJob();
            foreach (XmlNode iNode in Nd.ChildNodes)
            {
                switch (iNode.Name.ToLower())
                {
                    case "name":
                        Result.Name = iNode.InnerText;
                        break;
                    case "stopped":
                        Result.Stopped = Functions.Val(iNode.InnerText) > 0;
                        break;
                    case "sourcetype":
                        Result.SourceType = (int)Functions.Val(iNode.InnerText);
                        break;
                    case "datatype":
                        Result.DataType = (int)Functions.Val(iNode.InnerText);
                        break;
                    case "jobtype":
                        Result.JobType = (int)Functions.Val(iNode.InnerText);
                        break;
                    case "durationtype":
                        // The cast does no range check, so a number outside 0 to 3 gives an
                        // unnamed DurationType value.
                        Result.DurationType = (DurationType)((int)Functions.Val(iNode.InnerText));
                        break;
                    case "durationlength":
                        Result.DurationLength = (int)Functions.Val(iNode.InnerText);
                        break;
                    case "dbname":
                        Result.DBName = iNode.InnerText;
                        break;
                    case "command":
                        Result.Command = iNode.InnerText;
                        break;
                    case "connectionstring":
                        // This reads whatever DBName holds at this point, so DBName must come
                        // before ConnectionString in the XML, as SaveJob writes it.
                        Result.ConnectionString = ServiceTools.RePassCode(Result.DBName, iNode.InnerText);
                        break;
                    case "items":

                        // Each child is read as a job whatever its element name, and the new list
                        // replaces any earlier Items.
                        if (iNode.ChildNodes != null)
                        {
                            Result.Items = new List<SpJob>();
                            foreach (XmlNode iNode2 in iNode.ChildNodes)
                                Result.Items.Add(ReadJob(iNode2));
                        }
                        break;
                    case "startat":
                        Result.StartAt = (int)Functions.Val(iNode.InnerText);
                        break;
                    case "stopat":
                        Result.StopAt = (int)Functions.Val(iNode.InnerText);
                        break;
                    case "runningmethod":
                        Result.RunningMethod = (RunningMethod)(int)Functions.Val(iNode.InnerText);
                        break;
                    // The Folder element maps to TextOption1.
                    case "folder":
                        Result.TextOption1 = iNode.InnerText;
                        break;
                }
            }
            return Result;
        }

        /// <summary>
        /// A fresh GUID is used on every call, so saving the same job twice creates two files.
        /// </summary>
        public static void SaveJob(SpJob Jp)
        {
            SaveJob(Guid.NewGuid().ToString(), Jp);
        }
        public static void SaveJob(string JpID, SpJob Jp)
        {
            // An empty ID gets a GUID; a null ID throws on Length.
            if (JpID.Length < 1) 
                JpID = Guid.NewGuid().ToString();

            string Path = ProgramProperties.GetLocationFor("Jobs");

            if (!Directory.Exists(Path))
            {
                Directory.CreateDirectory(Path);
            }

            if (!Path.EndsWith("\\"))
                Path += "\\";
            Path = Path + JpID + ".xml";

            // The old file is deleted so the save replaces it instead of appending to it.
            if (File.Exists(Path))
                File.Delete(Path);

            XmlWriter Xr = XmlWriter.Create(Path);
            Xr.WriteStartElement("JobOperation");

            SaveJob(Xr, Jp);

            Xr.WriteEndElement();
            Xr.Close();
        }
        static void SaveJob(XmlWriter Xr, SpJob Jp)
        {
            Xr.WriteStartElement("Job");
            // RunningMethod is written only when it is not ByTimer, and a missing element reads
            // back as the default ByTimer. TextOption1 is written only in this case.
            if ((int)Jp.RunningMethod > 0)
            {
                Xr.WriteElementString("RunningMethod", ((int)Jp.RunningMethod).ToString());
                Xr.WriteElementString("Folder", Jp.TextOption1);
            }
            Xr.WriteElementString("Name", Jp.Name);
            Xr.WriteElementString("Stopped", Convert.ToByte(Jp.Stopped).ToString());
            // Convert.ToByte throws OverflowException for a JobType outside 0 to 255.
            Xr.WriteElementString("JobType", Convert.ToByte(Jp.JobType).ToString());
            Xr.WriteElementString("SourceType", Jp.SourceType.ToString());
            Xr.WriteElementString("DataType", Jp.DataType.ToString());
            Xr.WriteElementString("DurationType", Functions.CString((int)Jp.DurationType));
            Xr.WriteElementString("DurationLength", Jp.DurationLength.ToString());
            if (Jp.StartAt != null)
                Xr.WriteElementString("StartAt", Jp.StartAt.Value.ToString());
            if (Jp.StopAt != null)
                Xr.WriteElementString("StopAt", Jp.StopAt.Value.ToString());

            Xr.WriteElementString("DBName", Jp.DBName);
            Xr.WriteElementString("Command", Jp.Command);
            Xr.WriteElementString("ConnectionString", ServiceTools.PassCode(Jp.DBName, Jp.ConnectionString));

            if (Jp.Items != null && Jp.Items.Count > 0)
            {
                // Children are written recursively as Job elements, so the nesting depth follows
                // the Items tree.
                Xr.WriteStartElement("Items");
                foreach (SpJob iJob in Jp.Items)
                    SaveJob(Xr, iJob);
                Xr.WriteEndElement();
            }
            Xr.WriteEndElement();
        }

    }
}
