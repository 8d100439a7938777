// Members of CompleteTree (src/CompleteTree.cs) that FrmUpdateBalancePrices, FrmInputByTree and ManufactureModelsManagment use and no piece declares.
using System.Windows.Forms;

namespace Dalratra.Controls.ViewData
{
    public partial class CompleteTree
    {
        /// <summary>Whether the root starts expanded, as FrmUpdateBalancePrices' designer sets it; kept with the tree.</summary>
        public bool ExpandRoot { get; set; }

        /// <summary>Items shown per page, as ManufactureModelsManagment's designer sets it (0); kept with the tree, nothing reads it.</summary>
        public int ItemsPerPage { get; set; }

        /// <summary>The model-check mode ManufactureModelsManagment's designer sets (0); kept with the tree, nothing reads it.</summary>
        public int ShowModelCheck { get; set; }

        /// <summary>Whether any node is checked (FrmInputByTree tells a checked choice from a single selected node).</summary>
        public bool HasSelectedNodes
        {
            get { return HasChecked(Nodes); }
        }

        /// <summary>Expands the parents of every checked node, so the checked nodes are shown (FrmUpdateBalancePrices, after
        /// loading the saved state).</summary>
        public void ExpandChecked()
        {
            ExpandChecked(Nodes);
        }

        private static bool HasChecked(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
                if (node.Checked || HasChecked(node.Nodes)) return true;
            return false;
        }

        private static void ExpandChecked(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked)
                    for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent) parent.Expand();
                ExpandChecked(node.Nodes);
            }
        }
    }
}
