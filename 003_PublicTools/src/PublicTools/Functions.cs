/*
 * Stores job definitions as XML files in the Jobs folder and reads them back into SpJob trees.
 * Each file holds a JobOperation root with one Job element. The reading and writing methods for a
 * node mirror each other, element names are matched case-insensitively on read, and nested Items
 * are handled by recursion. The connection string is encoded with PassCode on save and decoded
 * with RePassCode on read, both keyed by DBName, so DBName must be read first; the writer emits it
 * before ConnectionString.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.Security.Cryptography;


namespace PublicTools
{
    /// <summary>
    /// A job and its child jobs. Accepted is false when loading failed, and JopID is the file name
    /// without folder or extension.
    /// </summary>
    public class SpJob
    {
        public String JopID = "";
        public String Name;
        public Boolean Stopped;
        public Boolean Accepted = true;
        public int SourceType;
        public int DataType;
        public int JobType;
        public String DBName;
        public String ConnectionString;
        public String Command = "";
        public DurationType DurationType;
        public int DurationLength;
        public List<SpJob> Items;

        public SpJob()
        {
            Name = "";
            Stopped = false;

            SourceType = 0;
            DataType = 0;

            DBName = "";
            ConnectionString = "";

            DurationLength = 0;
            DurationType = DurationType.None;


        }

        /// <summary>
        /// Creates the list on first use, since Items stays null for a job without children.
        /// </summary>
        public void AddJob(SpJob Jp)
        {
            if (Items == null)
            {
                Items = new List<SpJob>();
            }

            Items.Add(Jp);
        }
    
    }

    public static class JobsTools
    {
        #region external
        /// <summary>
        /// Loads every file in the Jobs folder and keeps only those that loaded; a missing folder
        /// gives an empty list. Each full path goes to ReadJob, which strips it back to the bare
        /// id, so a non-XML file such as notes.txt is looked up as notes.txt.xml and rejected.
        /// </summary>
        public static List<SpJob> GetJobs()
        {
            List<SpJob> Jbs = new List<SpJob>();
            String Path = MyProperties.GetLocationFor("Jobs");
            if (Directory.Exists(Path))
            {
                if (!Path.EndsWith(@"\")) Path += @"\";
                SpJob Jb;
                foreach (String FileItem in Directory.GetFiles(Path))
                {
                    Jb = ReadJob(FileItem);
                    if (Jb.Accepted)
                    {
                        Jbs.Add(Jb);
                    }
                }
            }

            return Jbs;

        }

        public static SpJob ReadJob(String JpID)
        {
            SpJob Jp = new SpJob();
            // The id is lowercased before .xml is removed, and everything up to the last backslash
            // is then dropped; for example C:\Jobs\Abc.XML becomes abc.
            JpID = JpID.ToLower().Replace(".xml", "");
            while (JpID.IndexOf(@"\") > -1)
            {
                JpID = JpID.Substring(JpID.IndexOf(@"\") + 1);
            }

            String MyPath = MyProperties.GetLocationFor("Jobs");
            if (!MyPath.EndsWith(@"\")) MyPath += @"\";
            MyPath += JpID + ".xml";

            if (!File.Exists(MyPath))
            {
                Jp.Accepted = false;
                return Jp;
            }

            try
            {
                System.Xml.XmlDocument MyDoc = new System.Xml.XmlDocument();
                MyDoc.Load(MyPath);
                System.Xml.XmlNodeList nodes = MyDoc.SelectNodes("JobOperation");
                // If the root is not JobOperation, Item(0) is null, and the resulting exception
                // lands in the catch below, which also rejects the job.
                if (nodes == null || nodes.Item(0).ChildNodes.Count < 1)
                {
                    Jp.Accepted = false;
                    return Jp;
                }
                System.Xml.XmlNode Nd = nodes.Item(0).FirstChild;

                if (Nd == null)
                {
                    Jp.Accepted = false;
                    return Jp;
                }

                // Only the first child of the root is read, and the id comes from the file name,
                // not from the XML.
                Jp = ReadJob(Nd);
                Jp.JopID = JpID;
                Jp.Accepted = true;
            }
            catch (Exception)
            {
                Jp.Accepted = false;
                return Jp;
            }

            return Jp;


        }

        /// <summary>
        /// Saves under a new random GUID, so each call creates another file.
        /// </summary>
        public static void SaveJob(SpJob Jp)
        {
            SaveJob(Guid.NewGuid().ToString(), Jp);
        }

        /// <summary>
        /// An empty id gets a fresh GUID. The folder is created if needed, and an existing file
        /// with the same id is deleted and written anew.
        /// </summary>
        public static void SaveJob(String JpID, SpJob Jp)
        {
            #region new file
            if (JpID.Length < 1)
            {
                JpID = Guid.NewGuid().ToString();
            }
            #endregion

            #region delete previous
            String MyPath = MyProperties.GetLocationFor("Jobs");
            if (!Directory.Exists(MyPath))
            {
                Directory.CreateDirectory(MyPath);
            }
            if (!MyPath.EndsWith(@"\")) MyPath += @"\";
            MyPath += JpID + ".xml";
            if (File.Exists(MyPath)) File.Delete(MyPath);
            #endregion

            // The content is only complete on disk after the writer is closed.
            System.Xml.XmlWriter xr = System.Xml.XmlWriter.Create(MyPath);
            xr.WriteStartElement("JobOperation");
            SaveJob(xr, Jp);
            xr.WriteEndElement();
            xr.Close();
        }

        #endregion

        #region internal operation
        /// <summary>
        /// Unknown elements are ignored and missing ones keep the SpJob defaults. Numbers pass
        /// through Functions.Val and are truncated to int, and Stopped is true for any value above
        /// zero.
        /// </summary>
        public static SpJob ReadJob(System.Xml.XmlNode Nd)
        {
            SpJob Jp = new SpJob();

            foreach (System.Xml.XmlNode sNd in Nd.ChildNodes)
            {
                switch (sNd.Name.ToLower())
                {
                    case "name":
                        {
                            Jp.Name = sNd.InnerText;
                            break;
                        }
                    case "stopped":
                        {
                            Jp.Stopped = Functions.Val(sNd.InnerText) > 0;
                            break;
                        }
                    case "sourcetype":
                        {
                            Jp.SourceType = (int)Functions.Val(sNd.InnerText);
                            break;
                        }
                    case "datatype":
                        {
                            Jp.DataType = (int)Functions.Val(sNd.InnerText);
                            break;
                        }
                    case "jobtype":
                        {
                            Jp.JobType = (int)Functions.Val(sNd.InnerText);
                            break;
                        }
                    case "durationtype":
                        {
                            Jp.DurationType = (DurationType)(int)Functions.Val(sNd.InnerText);
                            break;
                        }
                    case "durationlength":
                        {
                            Jp.DurationLength = (int)Functions.Val(sNd.InnerText);
                            break;
                        }
                    case "dbname":
                        {
                            Jp.DBName = sNd.InnerText;
                            break;
                        }
                    case "command":
                        {
                            Jp.Command = sNd.InnerText;
                            break;
                        }
                   
                    case "connectionstring":
                        {
                            // RePassCode receives the DBName read so far, so a DBName element
                            // placed after ConnectionString would leave the key empty.
                            Jp.ConnectionString = ServerFunctions.RePassCode(Jp.DBName,sNd.InnerText);
                            break;
                        }
                   
                    case "items":
                        {
                            // An Items element that is present but empty still yields an empty
                            // list rather than null.
                            if (sNd.ChildNodes != null)
                            {
                                Jp.Items = new List<SpJob>();
                                foreach (System.Xml.XmlNode ChNd in sNd.ChildNodes)
                                {
                                    Jp.Items.Add(ReadJob(ChNd));
                                }

                            }


                            break;
                        }



                }
            }


            return Jp;

        }

        private static void SaveJob(System.Xml.XmlWriter Xr, SpJob Jp)
        {

            Xr.WriteStartElement("Job");

            Xr.WriteElementString("Name", Jp.Name);
            // Booleans are written as 0 or 1 to match the greater-than-zero test used on read.
            Xr.WriteElementString("Stopped", Convert.ToByte(Jp.Stopped).ToString());

            // Convert.ToByte throws OverflowException when JobType is outside 0 to 255.
            Xr.WriteElementString("JobType", Convert.ToByte(Jp.JobType).ToString());

            Xr.WriteElementString("SourceType", Jp.SourceType.ToString());
            Xr.WriteElementString("DataType", Jp.DataType.ToString());
            Xr.WriteElementString("DurationType", Functions.CString((int)Jp.DurationType));
            Xr.WriteElementString("DurationLength", Jp.DurationLength.ToString());

            Xr.WriteElementString("DBName", Jp.DBName);
            Xr.WriteElementString("Command", Jp.Command);
            
            

            Xr.WriteElementString("ConnectionString", ServerFunctions.PassCode(Jp.DBName,Jp.ConnectionString ));

            // An Items element is written only when there are children, so a childless job reloads
            // with Items null.
            if (Jp.Items != null && Jp.Items.Count > 0)
            {
                Xr.WriteStartElement("Items");
                
                foreach (SpJob ChNd in Jp.Items)
                {
                    SaveJob(Xr, ChNd);
                } 

                Xr.WriteEndElement();       

            }


            Xr.WriteEndElement();
        }


        #endregion
    }

}
