/*
 * Manages the point-of-sale setup form's category tree and its toolbar and field events, reading
 * and writing rows for the current guide. ExecuteNodeTree walks the tree depth first and inserts
 * one row per checked node. LoadTreeData goes the other way, checking each node whose name matches
 * a stored POS type row. Other handlers reorder the tree, edit a stored colour, keep the account
 * extra value in step with the category combo, and print through the form chosen by type. All SQL
 * is built by concatenation, with each text value passed through SqlText.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.DataEntry.Warehouses.TouchPOS;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Forms.Tools.HTMLPrint;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Tools
{

    public partial class PointOfSaleManagment : FormDataEntryDalratra
    {

        #region متغيرات ودوال خاصة

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null value becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        private void ExecuteNodeTree(TreeNode node, string PathToWrite)
        {
            if (node.Checked)
            {
                // An empty path means a root node or a node under an unchecked parent, so only the
                // device type and user are stored. Otherwise the parent's name fills the device
                // type column and this node's name fills the write-to column.
                if (Functions.NoText(PathToWrite))
                    Functions.ExcuteThis(("USE " + DatabaseProperties.DatabaseName + " \r" +
                        "INSERT INTO " + DatabaseValues.MTableDeviceTypes + " (" + DatabaseValues.MFieldDeviceType + " , " + DatabaseValues.MFieldUserName + 
                        " ) VALUES ('" + SqlText(node.Name) + "', '" + SqlText(CurrentGuide) + "')"));
                else
                    Functions.ExcuteThis(("USE " + DatabaseProperties.DatabaseName + " \r" +
                        "INSERT INTO " + DatabaseValues.MTableDeviceTypes + " (" + DatabaseValues.MFieldDeviceType + ", " + DatabaseValues.MFieldDeviceTypeWriteTo + " , " + DatabaseValues.MFieldUserName +
                        " ) VALUES ('" + SqlText(PathToWrite) + "', '" + SqlText(node.Name) + "', '" + SqlText(CurrentGuide) + "')"));
            }
            // Children are visited whether or not this node is checked. They get this node's name
            // as their path only when it is checked, so a checked child under an unchecked parent
            // is saved like a root row.
            for (int I = 0; I < node.Nodes.Count; I++)
                ExecuteNodeTree(node.Nodes[I], node.Checked ? node.Name : "");
        }

        private void LoadTreeData()
        {
            // InCheck stays true for the whole fill and is cleared once every node's Checked state
            // has been set from the data.
            categoryTree.InCheck = true;
            // One query fetches all rows for this guide. The single DataView is then refiltered
            // per node, so no further query is made for each node.
            DataTable dt = Functions.GetTable("SELECT * FROM " + DatabaseValues.MTablePOSTypes + " WHERE " + DatabaseValues.MFieldUserName + " = '" + SqlText(this.CurrentGuide) + "'", DataAccessingType.Normal);
            DataView dv = new DataView(dt);
            for (int I = 0; I < categoryTree.Nodes.Count; I++)
                FillTreeNodes(categoryTree.Nodes[I], dt, dv);
            categoryTree.InCheck = false;
            SearchField.Enabled = true;
            SearchField.Value = Functions.GetString("SELECT MAX (" + DatabaseValues.MFieldOpenSetupCode + ") FROM " + DatabaseValues.MTableOpenSetupCode + " WHERE " + DatabaseValues.MFieldUserName + " = '" + SqlText(this.CurrentGuide) + "'", DataAccessingType.Int);
        }

        private void FillTreeNodes(TreeNode tree, DataTable dt, DataView dv)
        {
            // The filter is overwritten for every node, so a node is checked when at least one
            // row's POS type equals its name.
            dv.RowFilter = (DatabaseValues.MFieldPOSTypeAr + " = '" + SqlText(tree.Name) + "'");
            tree.Checked = dv.Count > 0;
            for (int I = 0; I < tree.Nodes.Count; I++)
                FillTreeNodes(tree.Nodes[I], dt, dv);
        }

        void OnRefreshClick(object sender, EventArgs e)
        {
            // Clears the store checks and disables the action button until something enables it
            // again.
            UncheckAllStores();
            actionButton.Enabled = false;
        }

        void OnAccessoriesClick(object sender, EventArgs e)
        {
            // Needs a selected node; with none, SelectedNode is null and reading Name throws.
            new FrmAccessories().ShowMe(categoryTree.SelectedNode.Name);
        }

        void OnChooseColorClick(object sender, EventArgs e)
        {
            ColorDialog colorDialog = new ColorDialog();
            // The colour is stored as a signed ARGB integer, e.g. -16777216 is opaque black. It is
            // written back only when the dialog returns OK.
            colorDialog.Color = Color.FromArgb((int)Functions.GetNumber("SELECT " + DatabaseValues.MFieldColor + " FROM " + DatabaseValues.MTablePOSTypes + " WHERE " + DatabaseValues.MFieldPOSTypeAr + " = '" + SqlText(categoryTree.SelectedNode.Name) + "'", DataAccessingType.Normal));
            if (colorDialog.ShowDialog() == DialogResult.OK)
                Functions.ExcuteThis("UPDATE " + DatabaseValues.MTablePOSTypes + " SET " + DatabaseValues.MFieldColor + " = " + colorDialog.Color.ToArgb() + " WHERE " + DatabaseValues.MFieldPOSTypeAr + " = '" + SqlText(categoryTree.SelectedNode.Name) + "'");
        }

        void AddMenuItem(string labelText, string labelTag)
        {
            // Each item carries its sort key in Word and is appended to the strip that owns
            // ToolStripHost.
            ObdavoToolStripItem btn = new ObdavoToolStripItem();
            btn.Word = labelTag;
            btn.Text = labelText;
            btn.Click += OnTreeOrderChanged;
            ToolStripHost.Owner.Items.Add(btn);
        }

        void OnTreeOrderChanged(object sender, EventArgs e)
        {
            // The sort key travels in Word. Only ObdavoToolStripItem senders may be wired here
            // because of the cast.
            categoryTree.TreeOrderBy = ((ObdavoToolStripItem)sender).Word;
            // Reloads the tree so the new order takes effect.
            categoryTree.LoadMain();
        }

        void OnBooleanChanged(object sender, BooleanEventArgs e)
        {
            SaveExtraValues();
        }

        void OnValueChanged(object sender, EventArgs e)
        {
            SaveExtraValues();
        }

        /// <summary>
        /// Both change handlers end here. The account for the POS type currently in CategoryCombo
        /// is looked up and stored in ExtraToSave under the account field.
        /// </summary>
        void SaveExtraValues()
        {
            this.ExtraToSave[DatabaseValues.MFieldPOSTypeAccount] = Functions.GetString("SELECT " + DatabaseValues.MFieldPOSTypeAccount + " FROM " + DatabaseValues.MTablePOSTypes + " WHERE " + DatabaseValues.MFieldPOSTypeAr + " = '" + SqlText(CategoryCombo.Value) + "'", DataAccessingType.Int);
        }

        void OnPrintClick(object sender, EventArgs e)
        {
            POS PosForm = null;
            // Value 11 opens the touch form in an HTML print preview and returns. Values 8 and 7
            // pick their own forms, and any other value, e.g. 3, uses the base POS form.
            switch (Functions.CInt(FormTypeCombo.Value))
            {
                case 11:
                    FrmTouchPOS PosForm2 = new FrmTouchPOS();
                    PosForm2.CurrentGuide = this.CurrentGuide;
                    PosForm2.EnsurePrepared();
                    PosForm2.BillName = DatabaseValues.BillName(this.CurrentGuide);
                    new FrmHTMLPrintPreview(PosForm2).ShowMe(PosForm2, this.CurrentGuide, null);
                    return;
                case 8:
                    PosForm = new FrmPOS8();
                    break;
                case 7:
                    PosForm = new FrmPOS7();
                    break;
                default:
                    PosForm = new POS();
                    break;
            }
            // The key is set before EnsurePrepared so the form is prepared for this guide before
            // the print command runs.
            PosForm.KeysToSave[DatabaseValues.MFieldOpenSetupCode] = this.CurrentGuide;
            PosForm.EnsurePrepared();
            DataEntryMethods.RunFormCommand(PosForm, FormCommand.RecordPrint);
        }

        void OnPosFormClosed(object Sender, FormClosedEventArgs e)
        {
            // Reloads POS data after a POS form closes.
            DatabaseOperations.LoadPOS();
        }

        private void OnResizeSplitter(object Sender, System.EventArgs e)
        {
            // The grid follows the splitter width less 95 pixels, e.g. a 600-pixel splitter gives
            // a 505-pixel grid.
            entryGrid.Size = new Size(SplitterControl.Width - 95, entryGrid.Height);
        }

        private void OnDetailsChanged(object sender, EventArgs e)
        {
            // Shown only when an item past the first is selected; index 0 and -1 (no selection)
            // both hide it.
            EnableCheckBox.Visible = DetailsCombo.SelectedIndex > 0;
        }

        private void OnComboValidate(object sender, EventArgs e)
        {
            // Skipped while the form is showing a record or setting up a new one, so the
            // correction only runs on user edits.
            if (this.InShowData | this.InSetNewRecord) return;
            int I = (int)EnCoding.Val(FormTypeCombo.Value);
            int I2 = GetBillType(I);
            // GetBillType maps the chosen type; the combo is rewritten only when the mapped value
            // differs.
            if (I2 != I) FormTypeCombo.SetValue(I2);
        }
        #endregion

        /// <summary>
        /// Releases designer components only on explicit disposal, then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

    }

}
