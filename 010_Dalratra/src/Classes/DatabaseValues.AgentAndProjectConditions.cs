/*
 * Builds SQL-style filter text that matches an account ID and, by recursing through Accounts rows
 * whose MainAcSbl points to it, every descendant ID, joining each as "GuideFld = ID" with " Or ".
 * Each level runs one query on Statics.DataConnection.
 */
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Management;
using System.Deployment.Application;
using Microsoft.VisualBasic;
using TenTec.Windows.iGridLib;
using ComponentFactory.Krypton.Toolkit;
using System.Data.SqlClient;

namespace Dalratra.Classes
{
    public static partial class DatabaseValues
    {
        public static string AgentsGroupCondition(string AcID, string GuideFld)
        {
            // An AcID for which NoText() holds yields "", and the caller's Length check then skips
            // it.
            if (AcID.NoText()) return "";
            string str = GuideFld + " = " + AcID;
            var Cmd = new SqlCommand("Select AcID from Accounts Where MainAcSbl = @AcID", Statics.DataConnection);
            Cmd.Parameters.AddWithValue("@AcID", AcID);
            var Tb = Functions.GetTBReader(Cmd, DataAccessingType.Select);
            foreach (DataRow row in Tb.Rows)
            {
                // With field F, ID 5 and children 7 and 9 that have no children of their own, the
                // result is "F = 5 Or F = 7 Or F = 9".
                var str1 = AgentsGroupCondition(row[0].CString(), GuideFld);
                if (str1.Length > 0)
                    str = str + " Or " + str1;
            }
            return str;
        }

        public static string ProjectsCondition(string AcID, string GuideFld)
        {
            // Unlike AgentsGroupCondition, this has no empty-ID check.
            string str = GuideFld + " = " + AcID;
            var Cmd = new SqlCommand("Select AcID from Accounts Where MainAcSbl = @AcID", Statics.DataConnection);
            Cmd.Parameters.AddWithValue("@AcID", AcID);
            var Tb = Functions.GetTBReader(Cmd, DataAccessingType.Select);
            foreach (DataRow row in Tb.Rows)
            {
                var str1 = ProjectsCondition(row[0].CString(), GuideFld);
                if (str1.Length > 0)
                    str = str + " Or " + str1;
            }
            return str;
        }

        /// <summary>
        /// Uses the Card and ByLevel settings.
        /// </summary>
        public static AccessLevel CardAccessLevel(string CardID) { return CardAccessLevel(CardID, CardSecurityType.Card, SecurityType.ByLevel); }


    }
}
