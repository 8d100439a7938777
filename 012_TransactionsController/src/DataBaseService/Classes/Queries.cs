/*
 * Holds static string-to-int dictionaries, one for each kind of OleDB and SQL client object,
 * shared by the whole process.
 */
using System.Collections.Generic;

namespace DataBaseService.Classes
{
    static class Queries
    {
        /// <summary>
        /// None of these is initialized here, so each stays null until it is assigned, and any
        /// lookup before then throws.
        /// </summary>
        public static Dictionary<string, int> OleDBConnections;
        public static Dictionary<string, int> OleDBCommands;
        public static Dictionary<string, int> OleDBAdapters;
        public static Dictionary<string, int> OleDBDataSets;
        public static Dictionary<string, int> OleDBDataTables;

        public static Dictionary<string, int> SqlConnections;
        public static Dictionary<string, int> SqlCommands;
        public static Dictionary<string, int> SqlAdapters;
        public static Dictionary<string, int> SqlCommandBulders;
        public static Dictionary<string, int> SqlDataSets;
        public static Dictionary<string, int> SqlDataTables;
    }
}
