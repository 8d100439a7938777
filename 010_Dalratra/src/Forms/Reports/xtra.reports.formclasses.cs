/*
 * Declares a delegate taking a System.Data.DataTable and two report-setup structs that hold the
 * same four lists and differ only in their first member, a Strings6Int3 or a string.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dalratra.Forms.Reports
{
    public delegate void BeforeOptionsLoadHandler(System.Data.DataTable Dt);

        public struct ReportStatementBuilder
        {
                public Strings6Int3 RpParams;
                /// <summary>
                /// Copying either struct copies only the list references, so every copy reads and
                /// changes the same list contents.
                /// </summary>
                public List<Strings5AndInt> FldsNames;
                public List<Strings6Int3> ExConditions;
                public List<ThreeStringsValues> ExtraFields;
                public List<TowStringsIntBoolean> ReportOptions;
        }
        public struct ReportStatementLoader
        {
                public string RpStatement;
                public List<Strings5AndInt> FldsNames;
                public List<Strings6Int3> ExConditions;
                public List<ThreeStringsValues> ExtraFields;
                public List<TowStringsIntBoolean> ReportOptions;
        }
}
