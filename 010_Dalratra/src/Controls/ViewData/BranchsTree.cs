/*
 * Sets up a grid that shows branches as a tree: the constructor loads the string table, applies
 * the designer layout and field bindings, then sets the function, query and sort settings.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.ViewData
{
    /// <summary>
    /// Represents a tree list to view branches data in the iGrid control.
    /// </summary>
    public class BranchsTree : TreeGrid
    {
        #region Constructor methods
        public BranchsTree()
        {
            // This must run before InitializeComponent, which reads every field name through
            // GetString2.
            StringTable.StringTable.InitializeStrings();
            InitializeComponent();

            // Set the name of the tree fun no in the setup
            this.FunNumber = 26;
            // This is the same field listed first in the search fields.
            this.SortColumn = "BaseRef";
            this.QryNumber = 29;
            this.CardNameForPremations = "branch";
        }
        #endregion

        #region Component designer generated code
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AccountsTree));
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.Img.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.StringTable.GetString2(664086));
            this.Img.Images.SetKeyName(0, StringTable.StringTable.GetString2(803750));
            this.SetColumnCount(1);
            this.DataSource = StringTable.StringTable.GetString2(180362);
            this.GridLines.Mode = iGGridLinesMode.None;
            this.Header.Height = 20;
            this.IDField = StringTable.StringTable.GetString2(6330);
            this.SetImageField(StringTable.StringTable.GetString2(803824));
            this.SetLevelField(StringTable.StringTable.GetString2(1092404));
            this.MainField = StringTable.StringTable.GetString2(183076);
            this.SetParentField(StringTable.StringTable.GetString2(183150));
            this.SetRootID(0);
            this.SetSearchFields(new string[] { "BaseRef", StringTable.StringTable.GetString2(183100) });
            this.TreeLines.Color = SystemColors.ControlDark;
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
