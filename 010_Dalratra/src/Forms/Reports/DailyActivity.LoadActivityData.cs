/*
 * Reads three checkbox states into flags and a table alias, runs one command, then opens two
 * readers and wraps the second reader's data in a view.
 */
using System.Data;

using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports {
    public partial class DailyActivity : FinalReport {

        private void LoadActivityData() {
            isExportEnabled = WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(285992)], WorkbookHolder.Checked);
            isDetailsEnabled = WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(1283616)], WorkbookHolder.Checked);
            // The alias is chosen before either query builder runs.
            if (WorkbookHolder.MoveNext(CheckBoxes[StringTable.StringTable.GetString2(285846)], WorkbookHolder.Checked))
                TableAlias = StringTable.StringTable.GetString2(292450);
            else TableAlias = StringTable.StringTable.GetString2(292434);
            // Runs before either reader is opened.
            Functions.ExcuteThis(StringTable.StringTable.GetString2(1303072));
            primaryReader = Functions.GetTBReader(BuildActivityQuery(), DataAccessingType.Strong);
            activityReader = Functions.GetTBReader(BuildFullReportQuery(), DataAccessingType.Strong);

            activityView = null;
            // Rebuilt on every call over the second reader's Data table.
            activityView = new DataView(activityReader.Data);

        }

    }
}
