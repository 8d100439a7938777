/*
 * Enumerates three link kinds; Network, being 0, is the default.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
namespace TALNEVAN.EmployeeController
{
    public enum YXConnectionType
    {
        Network = 0,
        USB = 1,
        COM = 2
    }
}
