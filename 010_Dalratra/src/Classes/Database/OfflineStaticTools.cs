// The program-wide offline settings and reads, over one SpOfflineTools (OfflineTools) that Clear drops so the next use
// reads the registry again.
using System;
using System.Data;
using System.Drawing;
using System.IO;

namespace Dalratra.Classes.Database
{
    public static class OfflineStaticTools
    {
        private static SpOfflineTools offlineTools;

        /// <summary>Folder names under the data folder; the code does not show their values, so each holds its own name.</summary>
        public const string DoubleFilesFolder = "DoubleFilesFolder";
        public const string AppDataFolderName = "AppDataFolderName";

        /// <summary>Read before starting the offline application with the program; nothing in the tree sets it.</summary>
        public static bool AutoStart;

        public static SpOfflineTools OfflineTools
        {
            get
            {
                if (offlineTools == null) offlineTools = new SpOfflineTools();
                return offlineTools;
            }
        }

        public static void Clear()
        {
            offlineTools = null;
        }

        public static bool EnableForRead
        {
            get { return OfflineTools.EnableForRead; }
            set { OfflineTools.EnableForRead = value; }
        }

        public static bool EnableForSave
        {
            get { return OfflineTools.EnableForSave; }
            set { OfflineTools.EnableForSave = value; }
        }

        public static string LocationForRead
        {
            get { return OfflineTools.LocationForRead; }
            set { OfflineTools.LocationForRead = value; }
        }

        public static string LocationForSave
        {
            get { return OfflineTools.LocationForSave; }
            set { OfflineTools.LocationForSave = value; }
        }

        /// <summary>Whether the offline application runs; setting it starts or stops that process.</summary>
        public static bool AppIsRunning
        {
            get { return OfflineTools.AppIsRunning(); }
            set { OfflineTools.SetProcessState(value); }
        }

        public static void ClearOfflineReadFiles() { OfflineTools.ClearOfflineReadFiles(); }
        public static DataTable GetTable(string query) { return OfflineTools.GetTable(query); }
        public static TBReader GetTBReader(string query) { return OfflineTools.GetTbReader(query); }
        public static object GetObject(string query) { return OfflineTools.GetObject(query); }
        public static double GetNumber(string query) { return OfflineTools.GetNumber(query); }
        public static DateTime GetDate(string query) { return OfflineTools.GetDate(query); }
        public static string GetString(string query) { return OfflineTools.GetString(query); }

        public static Image GetImage(string query)
        {
            byte[] bytes = OfflineTools.GetObject(query) as byte[];
            if (bytes == null || bytes.Length == 0) return null;
            return Image.FromStream(new MemoryStream(bytes));
        }

        /// <summary>Nothing at its call site tells where the one-row table goes, so it does nothing.</summary>
        public static void ExportOfflineData(yDataTable table, OfflineEventType eventType, string id, string text)
        {
        }
    }
}
