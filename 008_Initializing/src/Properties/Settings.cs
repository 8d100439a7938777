using System.Configuration;

namespace Initializing.Properties
{
    /// <summary>
    /// The central update server (the Talreria database that holds dbo.Fun001): the address tried
    /// first and the one tried next, from appSettings UpdateServer and UpdateServerName of the host
    /// program's .config.
    /// </summary>
    internal sealed partial class Settings
    {
        public string UpdateServer
        {
            get { return ConfigurationManager.AppSettings["UpdateServer"] ?? "203.0.113.10"; }
        }

        public string UpdateServerName
        {
            get { return ConfigurationManager.AppSettings["UpdateServerName"] ?? "sql-server.example"; }
        }
    }
}
