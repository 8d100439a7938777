using System;
using System.Collections.Generic;
using TransactionsController.Classes;

namespace JobsExecutingService
{
    /// <summary>
    /// A scheduled job and the time it last ran (written from JobsExecutingService's calls; PublicTools.JobRun holds
    /// the older PublicTools.SpJob, which has no RunningMethod, StartAt or StopAt).
    /// </summary>
    public struct JobRun
    {
        public DateTime LastRun;
        public SpJob Job;

        public JobRun(SpJob Jp)
        {
            LastRun = DateTime.FromOADate(0);
            Job = Jp;
        }
        public JobRun(SpJob Jp, DateTime Dt)
        {
            LastRun = Dt;
            Job = Jp;
        }
    }

    /// <summary>
    /// Runs the scheduled jobs of the Jobs Executing Service (written from its calls): each one due now runs its
    /// Command, then its Items, and the result goes to the report in Reports\Jobs Excuting\.
    /// </summary>
    public static class JobsExcutingTools
    {
        public static List<JobRun> JobsToRun;
        private static bool InWork = false;

        public static void ExecuteAll()
        {
            List<JobRun> Jobs = JobsToRun;
            if (Jobs == null || InWork) return;
            InWork = true;
            try
            {
                DateTime Now = DateTime.Now;
                for (int I = 0; I < Jobs.Count; I++)
                {
                    if (!IsDue(Jobs[I], Now)) continue;
                    Jobs[I] = new JobRun(Jobs[I].Job, Now);
                    RunJob(Jobs[I].Job);
                }
            }
            finally
            {
                InWork = false;
            }
        }

        /// <summary>
        /// StartAt and StopAt are seconds since midnight; the period is DurationLength days, hours or minutes since
        /// the last run, and a job with no period runs once.
        /// </summary>
        private static bool IsDue(JobRun Jr, DateTime Now)
        {
            SpJob Jb = Jr.Job;
            if (Jb.Stopped) return false;
            if (Jb.StartAt != null && !PublicTools.Functions.IsMoreOrEqual(Now, Jb.StartAt.Value)) return false;
            if (Jb.StopAt != null && !PublicTools.Functions.IsLessOrEqual(Now, Jb.StopAt.Value)) return false;
            switch (Jb.DurationType)
            {
                case DurationType.Day:
                    return Now >= Jr.LastRun.AddDays(Jb.DurationLength);
                case DurationType.Hour:
                    return Now >= Jr.LastRun.AddHours(Jb.DurationLength);
                case DurationType.Minute:
                    return Now >= Jr.LastRun.AddMinutes(Jb.DurationLength);
                default:
                    return Jr.LastRun.ToOADate() == 0;
            }
        }

        public static void RunJob(SpJob Jb)
        {
            RunJob(Jb, null);
        }

        /// <summary>
        /// Runs the command as TransactionsController's local commands run (rp_, then ftp_, then dvc_, else SQL) on
        /// the job's connection, or its parent's when it names none.
        /// </summary>
        private static void RunJob(SpJob Jb, SpConnection Parent)
        {
            SpConnection Cnn = Parent;
            if (!Functions.NoValue(Jb.ConnectionString))
            {
                Cnn = new SpConnection();
                Cnn.Reporting.MessageReceived += new MessageEventHandler(DataAccessing.Reporting.SaveReport);
                string Err = Cnn.SetConnection(ConnectionType.SQL, Jb.ConnectionString);
                if (Err.Length > 0)
                {
                    DataAccessing.Reporting.SaveReport("Open Connection : " + Jb.Name, Err);
                    return;
                }
            }

            if (!Functions.NoValue(Jb.Command) && Cnn != null)
            {
                string Result;
                try
                {
                    if (Rp_Commands.IsCommand(Jb.Command))
                    {
                        Rp_Commands.ExcuteLocalCommand(Jb.Command, Cnn);
                        Result = Rp_Commands.QuickCommand;
                    }
                    else if (FTP_Commands.IsFTPCommand(Jb.Command))
                    {
                        FTP_Commands.ExcuteFTPCommand(Jb.Command, Cnn);
                        Result = FTP_Commands.QuickCommand;
                    }
                    else if (Dvc_Commands.IsDvcCommand(Jb.Command))
                    {
                        Dvc_Commands.RunDvcCommand(Jb.Command, Cnn);
                        Result = "";
                    }
                    else
                        Result = Cnn.Excute(Jb.Command);
                }
                catch (Exception Ex)
                {
                    Result = Ex.Message;
                }
                DataAccessing.Reporting.SaveReport(Jb.Command, Result.Length > 0 ? Result : "Command Executed");
            }

            if (Jb.Items != null)
                foreach (SpJob Itm in Jb.Items)
                    RunJob(Itm, Cnn);
        }
    }
}
