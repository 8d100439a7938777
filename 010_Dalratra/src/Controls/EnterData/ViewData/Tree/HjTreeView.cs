/*
 * A tree view that carries two extra strings, a table name and a grouping value, both read and
 * written through plain properties.
 */
using System.Windows.Forms;

namespace Dalratra.Controls.EnterData.ViewData.Tree
{
    public class HjTreeView : System.Windows.Forms.TreeView
    {

        internal string tableName;

        internal string grupBy;

        /// <summary>
        /// Both strings start empty, so callers never read null from the properties unless null is
        /// assigned.
        /// </summary>
        public HjTreeView()
        {
            tableName = "";
            grupBy = "";
        }

        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }
        public string GrupBy
        {
            get
            {
                return grupBy;
            }
            set
            {
                grupBy = value;
            }
        }

    }
}
