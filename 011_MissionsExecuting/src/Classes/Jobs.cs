/*
 * Runs queued missions on a timer. Mission folders come from the registry, and each tick fills an
 * empty queue with statement rows, API rows or import files, then executes and removes the job at
 * the head of the queue. Results go to the static Jobs class, which raises MissionExecuted for
 * each one. The first read of JobsList builds the worker and starts its timer if any folder was
 * found.
 */
using MissionsExecuting.Classes;

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.IO;

using StaticClasses;

namespace MissionsExecuting.Classes
{

	public static class Jobs
	{
		public static event MissionExecutingEventHandler MissionExecuted;
		public static List<JobResault> ExecutedJobs;
		public static bool ExecutedItemsChanged = false;
		
		/// <summary>
		/// Creates the result list on first use, so results can be recorded even before StartJobs
		/// runs.
		/// </summary>
		public static void AddExecutedJob(JobResault Jb)
		{
			if (ExecutedJobs == null)
				ExecutedJobs = new List<JobResault>();
			
			ExecutedJobs.Add(Jb);
			ExecutedItemsChanged = true;
			
			if (MissionExecuted != null)
				MissionExecuted(Jb);
		}
		
		private static yJobsClasses _jobsList = null;
		
		/// <summary>
		/// Reading or setting this never creates the worker; until JobsList is first read, it
		/// returns false and ignores assignments.
		/// </summary>
		public static bool IsRunning
		{
			get
			{
				if (_jobsList != null)
				{
					return _jobsList.IsRunning;
				}
				return false;
			}
			set
			{
				if (_jobsList != null)
				{
					_jobsList.IsRunning = value;
				}
			}
		}
		/// <summary>
		/// The first read runs Initializing, which may start the timer.
		/// </summary>
		public static yJobsClasses JobsList
		{
			get
			{
				if (_jobsList == null)
					_jobsList = new yJobsClasses();
				
				return _jobsList;
			}
		}
		
		/// <summary>
		/// Discards results of earlier runs and returns false when no enabled mission folder was
		/// loaded.
		/// </summary>
		public static bool StartJobs()
		{
			ExecutedJobs = new List<JobResault>();
			
			if(!JobsList.HasJobsFolders)
				return false;
			return true;
		}
		
		
		private static DataJobsClass _dataJobs = null;
		public static DataJobsClass DataJobs
		{
			get
			{
				if (_dataJobs == null)
					_dataJobs = new DataJobsClass();
				return _dataJobs;
			}
		}
	}

	public class yJobsClasses
	{
		private System.Timers.Timer _timer = null;
		public yWorkJobs JobLists;
		private bool _initialized = false;
		private yRegMissionFolderCollection _tasksFolders = null;
		public yRegMissionFolderCollection TasksFolders
		{
			get { return _tasksFolders; }
		}
		private bool _isBusy = false;
		/// <summary>
		/// Holds 0 while jobs are loading and 1 while they are executing; a tick that finds the
		/// previous tick still busy reads it.
		/// </summary>
		private int _workState = 0;
		
		public yJobsClasses()
		{
			Initializing();
		}
		
		public bool IsRunning
		{
			get
			{
				if (_timer != null)
					return _timer.Enabled;
				return false;
			}
			set
			{
				if (_timer != null)
					_timer.Enabled = value;
			}
		}
		
		public bool HasJobsFolders
		{
			get
			{
				if (_initialized && _tasksFolders != null)
				{
					return _tasksFolders.Count > 0;
				}
				return false;
			}
		}
		
		
		/// <summary>
		/// Folders must be loaded and _initialized set before HasJobsFolders is checked, because it
		/// returns false until both hold; with no folders, no timer is created and IsRunning stays
		/// false.
		/// </summary>
		public void Initializing()
		{
			RegTools.IsLocalMachine = false;
			
			_tasksFolders = LoadTasksFolder();
			JobLists = new yWorkJobs();
			_initialized = true;
			
			if (HasJobsFolders)
			{
				_timer = new System.Timers.Timer();
				_timer.Interval = 1000;
				_timer.Elapsed += new System.Timers.ElapsedEventHandler(Timer_Elapsed);
				_timer.Enabled = true;
			}
		}
		
		private void Timer_Elapsed(object sender, EventArgs e)
		{
			
			// An overlapping tick is skipped; if the running tick is executing jobs, the interval
			// grows by 50 ms up to MaxWaitTime, so ticks slow while work is slow.
			if (_isBusy)
			{
				if (_workState == 1)
				{
					if (this._timer.Interval < GeneralProperties.MaxWaitTime)
					{
						this._timer.Interval += 50;
					}
					return;
				}
				return;
			}
			
			_isBusy = true;
			try
			{
			
			// Jobs are loaded only once the queue is empty, so rows or files added meanwhile wait
			// until the current batch has run.
			if (JobLists.Count < 1)
			{
				_workState = 0;
				this.LoadFiles();
			}
			
			if (JobLists.Count > 0)
			{ //if JobsInWork
				_workState = 1;
				this.ExecuteAction();
				
				// One job runs per tick, and each shortens the interval by 50 ms while it is at
				// least MinWaitTime.
				if (this._timer.Interval >= GeneralProperties.MinWaitTime)
				{
					this._timer.Interval -= 50;
				}
			}
			
			}
			finally
			{
				_isBusy = false;
			}
		}
		
		private void ExecuteAction()
		{
			// After SortJobs, the head of the queue is the item with the smallest SortNumber.
			yJobToWork ect = JobLists.Items[0];
			switch (ect.CommandType)
			{
				case CommandType.ExecuteStatement:
					HandleResult(Jobs.DataJobs.ExecuteDataMission(ect));
					break;
				case CommandType.ExecuteAPI:
					HandleResult(Jobs.DataJobs.PostDataAPI(ect));
					break;
				case CommandType.ImportData:
					HandleResult(Jobs.DataJobs.ImportData(ect));
					break;
			}
		}
		/// <summary>
		/// Every result is recorded and the head is removed whether or not the job succeeded; only
		/// a successful import deletes its source file, which is still Items[0] here.
		/// </summary>
		private void HandleResult(JobResault rslt)
		{
			Jobs.AddExecutedJob(rslt);
			if (rslt.Accomplished)
			{
				switch (rslt.Cmdtype)
				{
					case CommandType.ExecuteAPI:
					case CommandType.ExecuteStatement:
						break;
					default:
						File.Delete(JobLists.Items[0].Location);
						break;
				}
			}
			
			JobLists.Items.RemoveAt(0);
		}
		
		private void LoadFiles()
		{
			if (!this.HasJobsFolders)
				return;
			
			for (int i = 0; i < this._tasksFolders.Count; i++)
			{
				LoadFolderJobs(this._tasksFolders[i]);
			}
		}
		private void LoadFolderJobs(yRegMissionFolder rmf)
		{
			foreach (CommandType ct in rmf.MyCommands)
			{
				switch (ct)
				{
					case CommandType.ExecuteStatement:
						LoadStatementJobs(rmf);
						break;
					case CommandType.ImportData:
						LoadImportJobs(rmf);
						break;
					case CommandType.ExecuteAPI:
						LoadApiJobs(rmf);
						break;
				}
			}
		}
		private void LoadStatementJobs(yRegMissionFolder fl)
		{
			TbReader tbr = new TbReader(Statics.GetTable(fl.Properties["MissionTable"], fl.Properties["MissionTableTypeName"]));
			
			while (tbr.Read())
			{
				JobLists.AddJob(CommandType.ExecuteStatement, tbr.GetText("MissionCommand"), fl, tbr.GetDate("ModifiedDate").Ticks, tbr.CurrentRow);
			}
			
			SortJobs();
		}
		
		private void LoadApiJobs(yRegMissionFolder fl)
		{
			TbReader tbr = new TbReader(Statics.GetTable(fl.Properties["APITable"], fl.Properties["MissionTableTypeName"]));
			
			while (tbr.Read())
			{
				JobLists.AddJob(CommandType.ExecuteAPI, tbr.GetText("APIPath"), fl, tbr.GetDate("ModifiedDate").Ticks, tbr.CurrentRow);
			}
			
			SortJobs();
		}
		
		/// <summary>
		/// Exchange sort into ascending SortNumber; it runs after each folder's jobs are added, so
		/// it reorders the whole queue, not only the new jobs.
		/// </summary>
		private void SortJobs()
		{
			for (int i = 0; i < this.JobLists.Count; i++)
			{
				for (int j = i + 1; j < this.JobLists.Count; j++)
				{
					if (this.JobLists.Items[i].SortNumber > this.JobLists.Items[j].SortNumber)
					{
						yJobToWork ect = this.JobLists.Items[i];
						this.JobLists.Items[i] = this.JobLists.Items[j];
						this.JobLists.Items[j] = ect;
					}
				}
			}
		}
		
		private void LoadImportJobs(yRegMissionFolder fl)
		{
			string strLocation = fl.Properties["FilesLocation"];
			if (!Directory.Exists(strLocation))
				return;
			
			string[] loca = Directory.GetFiles(strLocation);
			string strloc; FileInfo fiFileloc;
			
			for (int i = 0; i < loca.Length; i++)
			{
				strloc = loca[i];
				fiFileloc = new FileInfo(strloc);
				// Passes the file's creation time in ticks and no table row.
				JobLists.AddJob(CommandType.ImportData, fiFileloc.FullName, fl, fiFileloc.CreationTime.Ticks);
			}
			
			SortJobs();
		}
		
		/// <summary>
		/// Walks the TasksFolders registry tree: each top-level key becomes a folder unless it
		/// holds an _ENABLEREGKEY or ENABLEREGKEY value that is a database null.
		/// </summary>
		public yRegMissionFolderCollection LoadTasksFolder()
		{
			TreeSubKey tsk = RegTools.RegGetLocation(GeneralProperties.RegGetLocation("TasksFolders"));
			yRegMissionFolderCollection tryRegmif = new yRegMissionFolderCollection();
			if (tsk != null)
			{
				
				if (tsk.TreeKeys != null)
				{
					yMissionType mt;
					string strKeyName;
					bool blnDisabled;
					foreach (TreeSubKey hhtt in tsk.TreeKeys)
					{
						blnDisabled = false;
						foreach (RegValue tr in hhtt)
						{
							strKeyName = tr.KeyName.ToUpper();
							if (strKeyName == "_ENABLEREGKEY" || strKeyName == "ENABLEREGKEY")
							{
								if (Convert.IsDBNull(tr.KeyValue))
								{
									blnDisabled = true;
									break;
								}
							}
						}
						
						if (!blnDisabled)
							tryRegmif.Add(new yRegMissionFolder(hhtt));
						
						// Nested keys are scanned even when their parent was skipped as disabled.
						if (hhtt.TreeKeys != null)
						{
							foreach (TreeSubKey hhtt2 in hhtt.TreeKeys)
							{
								
								// RE-POSTING keeps FolderFilesPosting, REPOSTING selects
								// APIExecuting and EXECUTENAMEDPIPE selects ExecuteStatement; any
								// other child name is ignored.
								mt = yMissionType.FolderFilesPosting;
								strKeyName = hhtt2.KeyName.ToUpper();
								if (!(strKeyName == "RE-POSTING" || strKeyName == "REPOSTING" || strKeyName == "EXECUTENAMEDPIPE"))
									continue;
								
								strKeyName = hhtt2.KeyName.ToUpper();
								if (strKeyName == "REPOSTING")
								{
									mt = yMissionType.APIExecuting;
								}
								else if (strKeyName == "EXECUTENAMEDPIPE")
								{
									mt = yMissionType.ExecuteStatement;
								}
								
								if (hhtt2.TreeKeys != null)
								{
									foreach (TreeSubKey hhtt3 in hhtt2.TreeKeys)
									{
										blnDisabled = false;
										foreach (RegValue tr in hhtt3)
										{
											strKeyName = tr.KeyName.ToUpper();
											if (strKeyName == "_ENABLEREGKEY" || strKeyName == "ENABLEREGKEY")
											{
												if (Convert.IsDBNull(tr.KeyValue))
												{
													blnDisabled = true;
													break;
												}
											}
										}
										
										if (blnDisabled)
											continue;
										
										// Each enabled grandchild takes the top-level key's name
										// before it becomes a folder of the chosen type.
										hhtt3.KeyName = hhtt.KeyName;
										
										tryRegmif.Add(new yRegMissionFolder(hhtt3, mt));
									}
								}
							}
						}
					}
				}
			}
			return tryRegmif;
		}
	}
}
