/*
 * Holds the rows picked in a find plus extra fields; ExtraOptions is optional and starts null.
 */
using System.Collections.Generic;

namespace Dalratra.Controls.EnterDataXtra.RelatedDataControls
{
    public struct SeletcedFindRows
    {
        public List<string> SelectedRows;
        public List<TowStringsValue> ExtraFields;
        public List<string> ExtraOptions;

        /// <summary>
        /// The TowStringsValue list is stored in ExtraFields and the string list in SelectedRows,
        /// matching each field's type.
        /// </summary>
        public SeletcedFindRows(List<TowStringsValue> _selectedRows, List<string> _extraFields)
        {
            this.ExtraFields = _selectedRows;
            this.SelectedRows = _extraFields;
            this.ExtraOptions = null;
        }
    }
}
