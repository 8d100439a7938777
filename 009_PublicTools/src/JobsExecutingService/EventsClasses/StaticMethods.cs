using System.Collections.Generic;
using System.IO;
using TransactionsController.Classes;

namespace JobsExecutingService.EventsClasses
{
    /// <summary>
    /// Folder-event jobs of the Jobs Executing Service (written from its call): a job whose RunningMethod is
    /// ByFolderEvents runs each time a file lands in its Folder (SpJob.TextOption1).
    /// </summary>
    public static class StaticMethods
    {
        private static List<FileSystemWatcher> Watchers = new List<FileSystemWatcher>();

        public static void AddFolderMethod(SpJob Jb)
        {
            if (Functions.NoValue(Jb.TextOption1) || !Directory.Exists(Jb.TextOption1))
            {
                DataAccessing.Reporting.SaveReport(Jb.Name, "Folder Not Found : " + Jb.TextOption1);
                return;
            }
            FileSystemWatcher Fw = new FileSystemWatcher(Jb.TextOption1);
            Fw.Created += delegate { JobsExcutingTools.RunJob(Jb); };
            Fw.Renamed += delegate { JobsExcutingTools.RunJob(Jb); };
            Fw.EnableRaisingEvents = true;
            Watchers.Add(Fw);
        }
    }
}
