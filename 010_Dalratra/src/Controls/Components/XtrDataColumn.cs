using System;
using System.Data;


namespace Dalratra.Controls.Components
{
    /// <summary>
    /// A DataColumn with an extra public AddRows field, named when constructed.
    /// </summary>
    public class XtrDataColumn : System.Data.DataColumn 
    {
        /// <summary>
        /// Both constructors set this to -1.
        /// </summary>
        public int AddRows ;

        public XtrDataColumn(string ClName) : base()
        {
            AddRows = -1;
            this.ColumnName = ClName ;
        }

        public XtrDataColumn(string ClName, System.Type AsType)
            : base()
        {
            AddRows = -1;
            this.ColumnName = ClName ;
            // Fixing DataType here means the column's values must be of AsType.
            this.DataType = AsType ;
        }
    }
}
