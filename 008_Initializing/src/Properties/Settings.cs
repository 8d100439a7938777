namespace Initializing.Properties
{
    /// <summary>
    /// The central update server (the Talreria database that holds dbo.Fun001): the address tried
    /// first and the one tried next. The host program's .config sets them.
    /// </summary>
    internal sealed partial class Settings
    {
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("203.0.113.10")]
        public string UpdateServer
        {
            get { return ((string)(this["UpdateServer"])); }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("sql-server.example")]
        public string UpdateServerName
        {
            get { return ((string)(this["UpdateServerName"])); }
        }
    }
}
