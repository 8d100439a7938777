/*
 * Declares two member-less classes whose constructors only run the shared string-table and module
 * initialization.
 */
using System.Data.SqlClient;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.Report.TimeSchedule
{
    public class DayColumn
    {
        public DayColumn()
        {
            StringTable.StringTable.InitializeStrings(); RuntimeBootstrap.ModuleBootstrap.Initialize();
        }





    }

    public class TimeRow
    {
        public TimeRow()
        {
            StringTable.StringTable.InitializeStrings(); RuntimeBootstrap.ModuleBootstrap.Initialize();
        }
    }
}
