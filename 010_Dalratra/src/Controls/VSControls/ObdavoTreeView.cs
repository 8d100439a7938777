/*
 * A TreeView subclass whose constructor only prepares the string table and runtime module, adding
 * no tree behavior of its own.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Data.SqlClient;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoTreeView : TreeView
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public ObdavoTreeView()
        {
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Initialize();
        }
    }
}
