/*
 * Links a tree of bills to the current guide. LoadTransferData checks each node whose Tag matches
 * a BILL_GUIDE among type-41 operation bills whose REFERENCE is CurrentGuide. SaveTransfers first
 * runs BackToTransferedLoader for the guide, then flags every checked node, then rebuilds the
 * guide's bills query. Each tree walk recurses depth-first over all roots and children.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ViewData;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class TransfersAdministration : FormDataEntryDalratra
    {
        public TransfersAdministration()
        {
            this.components = null;
            criteria = new BoolAnd5StringsInt();
            InitializeComponent();

            // Bill type 41 is the same operation type used in the load query and in the flag
            // update calls.
            this.KeysToSave["BillType"] = "41";
            this.dataCombo.SetText(false, "");
            this.SecurityType = global::SecurityType.ByAllow;
            this.searchData.DefaultValue = Dalratra.DatabaseProperties.DefaultCurrency;
            this.guideTree.MainOrderBy = this.guideTree.TreeOrderBy = "CREATION_DATE DESC";
        }

        private static string EscapeSql(string value)
        {
            // Doubles single quotes so the value can sit inside a quoted SQL literal; a null stays
            // null, which concatenation turns into empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        private void ClearAllChecks()
        {
                // InCheck stays true for the whole bulk uncheck and is reset afterwards.
                this.guideTree.InCheck = true;
                for (int i = 0; i < this.guideTree.Nodes.Count; i++)
                    ClearNodeChecks(this.guideTree.Nodes[i]);
                this.guideTree.InCheck = false;
        }

        private void ClearNodeChecks(TreeNode n)
        {
            n.Checked = false;
            for (int i = 0; i < n.Nodes.Count; i++)
                ClearNodeChecks(n.Nodes[i]);
        }

        private void SaveTransfers()
        {
                // This runs before any checked node is flagged again.
                Functions.ExcuteThis("BackToTransferedLoader '" + EscapeSql(CurrentGuide) + "'");
                for (int i = 0; i < this.guideTree.Nodes.Count; i++)
                    SaveCheckedNodes(this.guideTree.Nodes[i]);

                // Runs only after every checked node has been flagged.
                Dalratra.Classes.DatabaseVoids.BuildOperationBillsQry(CurrentGuide);
        }

        private void SaveCheckedNodes(TreeNode n)
        {
            // Tag is cast to string, so a node whose Tag is not a string throws here.
            if (n.Checked)
                Functions.ExcuteThis(string.Concat(new string[] { "usp_UpdateExtractFlag '", EscapeSql((string)n.Tag), "', 41, 0, '", EscapeSql(CurrentGuide), "'" }));

            for (int i = 0; i < n.Nodes.Count; i++)
                SaveCheckedNodes(n.Nodes[i]);
        }

        private void LoadTransferData()
        {
            this.guideTree.InCheck = true;
                DataTable t = Functions.GetTable("SELECT BILL_GUIDE, CREATION_DATE FROM Oiv_OperationBills WITH(NOLOCK) WHERE OPERATION_TYPE = 41 AND REFERENCE = '" + EscapeSql(CurrentGuide) + "'", Dalratra.Classes.DataAccessingType.FromMemory);
                // One view is reused for every node, with only its row filter changing.
                DataView v = new DataView(t);
                for (int i = 0; i < this.guideTree.Nodes.Count; i++)
                    ApplyNodeFilters(this.guideTree.Nodes[i], t, v);

                this.guideTree.InCheck = false;
        }

        private void ApplyNodeFilters(TreeNode n, DataTable t, DataView v)
        {
            v.RowFilter = "BILL_GUIDE = '" + (string)n.Tag + "'";
            // The node is checked only if at least one row matches: two matching rows give a count
            // of 2 and a check, none gives an uncheck.
            n.Checked = v.ToTable().Rows.Count > 0;
            for (int i = 0; i < n.Nodes.Count; i++)
                ApplyNodeFilters(n.Nodes[i], t, v);
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            this.InitializeChoices();
        }

        private void OnExpandClick(object sender, EventArgs e)
        { 
                this.expandControl.IsExpand = true;
        }
    }
}
