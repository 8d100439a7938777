/*
 * Holds one job's settings as public fields, starting from the defaults set in the constructor,
 * and lets a job carry nested sub-jobs in Items; DurationType lists the values its DurationType
 * field can take.
 */
using System.Collections.Generic;
using System.Data.SqlClient;


namespace TransactionsController.Classes
{
    public class SpJob
    {
        public RunningMethod RunningMethod = RunningMethod.ByTimer;
        public DurationType DurationType;
        public int DurationLength;
        /// <summary>
        /// Null means not set; SaveJob writes StartAt and StopAt only when they have a value.
        /// </summary>
        public int? StartAt = null;
        public int? StopAt = null;
        public string Name;
        public string DBName;
        public string ConnectionString;
        public bool Stopped;
        public int SourceType;
        public int DataType;
        public string TextOption1 = "";
        public string JopID = "";
        public List<SpJob> Items;
        public int JobType = 0;
        /// <summary>
        /// GetJobs keeps only jobs whose flag is still true, and ReadJob clears it on any load
        /// failure.
        /// </summary>
        public bool Accepted = true;
        public string Command = "";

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
        /// Creates Items on the first add, so a job that is never given children keeps Items null,
        /// and SaveJob then writes no Items element.
        /// </summary>
        public void AddJob(SpJob Jp)
        {
            if (Items == null)
                Items = new List<SpJob>();
            Items.Add(Jp);
            
        }
    }

    public enum DurationType
    {
        None = 0,
        Day,
        Hour,
        Minute
    }
}
