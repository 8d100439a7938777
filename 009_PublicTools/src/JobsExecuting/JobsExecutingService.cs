/*
 * Runs as a Windows service that publishes a ready state every minute and loads the job list once
 * at start. Active jobs are split: folder-event jobs go to StaticMethods.AddFolderMethod, and all
 * others go into the shared JobsExcutingTools.JobsToRun list. When that list is non-empty,
 * ExecuteAll runs at once and then every 30 seconds. OnStop clears the list, disables the job
 * timer, stops the ready timer and publishes ready state 2.
 */
using System.Collections.Generic;
using System.ServiceProcess;
using System.Timers;
using JobsExecutingService;
using PublicTools;
using JobRun = JobsExecutingService.JobRun;
using JobsTools = TransactionsController.Classes.JobsTools;
using RunningMethod = TransactionsController.Classes.RunningMethod;
using SpJob = TransactionsController.Classes.SpJob;

namespace JobsExecuting
{
    public class JobsExecutingService : ServiceBase
    {


        #region windwos form code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Timers.Timer MyTimer;


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanPauseAndContinue = true;
            this.CanShutdown = true;
            this.ServiceName = "Jobs Executing Service";
        }

        #endregion
        #endregion
        public JobsExecutingService()
        {
            InitializeComponent();
        }

        // Performs start-up when service starts
        protected override void OnStart(string[] args)
        {
            StartWork();
        }

        /// <summary>
        /// Fires every 60 seconds from ReadyTimer and writes ready state 1 under the JobsExcuting
        /// key again, so the value keeps being refreshed while the service runs.
        /// </summary>
        private void ReadyTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            SetReady(1);
        }

        private void SetReady(int Tp)
        {
            MyProperties.SingleSetFromRegestry("ReadyState", new StringAndObject("JobsExcuting", Tp));
        }

        // Performs clean-up when service stops
        protected override void OnStop()
        {
            global::JobsExecutingService.JobsExcutingTools.JobsToRun = null;
            if (MyTimer != null)
            {
                MyTimer.Enabled = false;
                MyTimer = null;
            }
            ReadyTimer.Stop();
            // The ready timer is stopped first so that its periodic writes of 1 end before the
            // final state 2 is written.
            SetReady(2);
            ReadyTimer = null;
        }

        public System.Timers.Timer ReadyTimer;

        public void StartWork()
        {
            // This service's report is Reports\Jobs Excuting\, the folder TransactionsController's event viewer reads.
            DataAccessing.Reporting.Folder = "Jobs Excuting";
            ReadyTimer = new System.Timers.Timer();
            ReadyTimer.Interval = 60000;
            ReadyTimer.Elapsed += new System.Timers.ElapsedEventHandler(ReadyTimer_Elapsed);
            ReadyTimer.Start();


            LoadJobs();
        }

        public void LoadJobs()
        {
            // A new list is created on each call, so running LoadJobs again rebuilds the run list
            // from JobsTools.GetJobs instead of adding to the old one.
            global::JobsExecutingService.JobsExcutingTools.JobsToRun = new List<JobRun>();
            List<SpJob> MyJobs = JobsTools.GetJobs();
            foreach (SpJob TempJob in MyJobs)
            {

                // Stopped jobs are skipped. For example, with three jobs where one is stopped, one
                // runs by folder events and one runs another way, JobsToRun ends with one entry
                // and the timer is created.
                if (!TempJob.Stopped)
                {
                    RunningMethod RunMethod = TempJob.RunningMethod;
                    switch (RunMethod)
                    {
                        case RunningMethod.ByFolderEvents:

                            global::JobsExecutingService.EventsClasses.StaticMethods.AddFolderMethod(TempJob);
                            break;
                        default:
                            global::JobsExecutingService.JobsExcutingTools.JobsToRun.Add(new JobRun(TempJob));

                            break;
                    }
                }


            }
            // If every active job is driven by folder events, the list stays empty, so no timer is
            // created and ExecuteAll is not called from here.
            if (global::JobsExecutingService.JobsExcutingTools.JobsToRun.Count > 0)
            {
                MyTimer = new System.Timers.Timer();
                MyTimer.Interval = 30000;
                MyTimer.Elapsed += new System.Timers.ElapsedEventHandler(MyTimer_Elapsed);
                MyTimer.Enabled = true;
                // Runs the jobs once right away instead of waiting for the first 30-second tick.
                global::JobsExecutingService.JobsExcutingTools.ExecuteAll();
            }
        }

        private void MyTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            global::JobsExecutingService.JobsExcutingTools.ExecuteAll();
        }




    }
}
