using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using DataShareLibrary.Data.General;
using Microsoft.Win32;

namespace DataShareLibrary.Tests
{
    // The web host's part: the database (DataShare.sql on the SQL Server stand-in), its registry entry,
    // one designed agents form, an admin user and a clerk whose group may not insert agents.
    public class DataShareFixture
    {
        public const string Database = "DataShare";
        public static readonly string Connection = "Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330") +
            ";Initial Catalog=DataShare;User ID=sa;Password=sa";
        public readonly Users Sessions = new Users();
        public readonly string FormID = Guid.NewGuid().ToString();
        public readonly string Admin, Clerk;
        public readonly int Wholesale, Viewed;

        public DataShareFixture()
        {
            string Script = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataShare.sql"));
            foreach (string Tb in new[] { "013", "015", "016", "033", "034", "035", "042", "044", "048", "062", "091", "101" })
                Run("Drop Table If Exists TBL" + Tb);
            Run(Script);
            string AdminGroup = Guid.NewGuid().ToString(), ClerkGroup = Guid.NewGuid().ToString();
            Run("Insert Into TBL042(CardGuide,GroupName)Values(@p0,'Admins')", AdminGroup);
            Run("Insert Into TBL042(CardGuide,GroupName)Values(@p0,'Clerks')", ClerkGroup);
            Run("Insert Into TBL044(GroupGuide,CardGuide,Inserting,Updating,Deleting,Browsing,Printing)Values(@p0,'AgentsCards',-1,1,0,1,1)", ClerkGroup);
            string AdminUser = AddUser(AdminGroup), ClerkUser = AddUser(ClerkGroup);
            Run("Insert Into TBL015(CardGuide,GroupName)Values(@p0,'Wholesale')", Guid.NewGuid().ToString());
            Run("Insert Into TBL015(CardGuide,GroupName)Values(@p0,'Retail')", Guid.NewGuid().ToString());
            Wholesale = Convert.ToInt32(Scalar("Select ID From TBL015 Where GroupName='Wholesale'"));
            Run("Insert Into TBL016(CardGuide,AgentName)Values(@p0,'Viewed')", Guid.NewGuid().ToString());
            Viewed = Convert.ToInt32(Scalar("Select ID From TBL016 Where AgentName='Viewed'"));
            Run("Insert Into TBL033(CardGuide,CardName,LatinName,CardType,CardTypeID)Values(@p0,'Agents','Agents','Form_Builder',11)", FormID);
            Control(-1, "", "width", 400, "height", 300);
            Control(1, "Agent Name", "name", "TxName", "datasource", "AgentName", "width", 200, "height", 20, "left", 10, "top", 10);
            Control(1, "Phone", "name", "TxPhone", "datasource", "Phone", "width", 200, "height", 20, "left", 10, "top", 40);
            Control(7, "Group", "name", "FbGroup", "searchfor", 6, "datasource", "GroupGuide", "width", 200, "height", 20, "left", 10, "top", 70);
            Control(1, "Called", "name", "TxCalled", "equation", "[AgentName]", "width", 200, "height", 20, "left", 10, "top", 100);

            RegistryKey Rk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DataShare\WebDatabase");
            Rk.SetValue("Selected Database", Database);
            Rk.SetValue("Connection", PublicTools.ServerFunctions.PassCode(Database, Connection));
            Rk.Close();
            Admin = Sessions.AddUser(AdminUser, 0);
            Clerk = Sessions.AddUser(ClerkUser, 0);
        }

        // A user of the group; TBL048 holds the group coded as 010's EnCoding.GroupCoding codes it.
        string AddUser(string Group)
        {
            string User = Guid.NewGuid().ToString();
            DateTime BuiltIn = new DateTime(2024, 1, 1);
            string T = BuiltIn.ToOADate().ToString();
            T += "8297364528762346".Substring(T.Length);
            string Coded = string.Join(",", Group.Select((C, i) => C + User[i] + (i > 9 && i < 25 ? T[i - 10] : 0)));
            Run("Insert Into TBL013(UsGuide,UserName,BuiltIn)Values(@p0,@p0,@p1)", User, BuiltIn);
            Run("Insert Into TBL048(CardGuide,CardValue)Values(@p0,@p1)", User, Coded);
            return User;
        }

        // One control of the form (TBL034) with its properties (TBL035): a text is a PropertyValue, a number a PropertyNumberValue.
        void Control(int Type, string Caption, params object[] Props)
        {
            Run("Insert Into TBL034(MainGuide,MainCr,ControlType)Values(@p0,@p1,@p2)", FormID, Type < 0 ? "" : "Form", Type);
            object Id = Scalar("Select Max(ID) From TBL034");
            if (Type >= 0) Run("Insert Into TBL035(MainID,PropertyName,PropertyValue)Values(@p0,'Caption',@p1)", Id, Caption);
            for (int i = 0; i < Props.Length; i += 2)
                Run(Props[i + 1] is int ? "Insert Into TBL035(MainID,PropertyName,PropertyNumberValue)Values(@p0,@p1,@p2)"
                    : "Insert Into TBL035(MainID,PropertyName,PropertyValue)Values(@p0,@p1,@p2)", Id, Props[i], Props[i + 1]);
        }

        public void Run(string Sql, params object[] Prms) { Command(Sql, Prms, C => C.ExecuteNonQuery()); }

        public object Scalar(string Sql, params object[] Prms) { return Command(Sql, Prms, C => C.ExecuteScalar()); }

        static object Command(string Sql, object[] Prms, Func<SqlCommand, object> Do)
        {
            using (SqlConnection Cn = new SqlConnection(Connection))
            using (SqlCommand Cm = new SqlCommand(Sql, Cn))
            {
                for (int i = 0; i < Prms.Length; i++) Cm.Parameters.AddWithValue("@p" + i, Prms[i]);
                Cn.Open();
                return Do(Cm);
            }
        }
    }
}
