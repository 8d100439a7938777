/*
 * Lets the user choose, for each module button in the main form's guides group, which of its tree
 * fields stay checked, and saves the unchecked fields in the guides_fields table. Loading fills
 * the icon tree from those buttons. Selecting a node builds that module's field list once, with
 * check states read from the table, and changing a check updates the cached list. On accept, each
 * cached module's rows are deleted and its unchecked fields are reinserted, so modules never
 * selected keep their stored rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using static Dalratra.Classes.FormOperations;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public class FrmGuidesFields : Controls.Forms.FormOKCancel
    {
        private IContainer components;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.iconTreeView = new Dalratra.Controls.VSControls.StyledIconTreeView();
            this.styledCheckBoxes1 = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            //
            // splitContainer1
            //
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainer1.Location = new System.Drawing.Point(8, 8);
            this.splitContainer1.Name = "splitContainer1";
            //
            // splitContainer1.Panel1
            //
            this.splitContainer1.Panel1.Controls.Add(this.iconTreeView);
            this.splitContainer1.Panel1Word = "";
            //
            // splitContainer1.Panel2
            //
            this.splitContainer1.Panel2.Controls.Add(this.styledCheckBoxes1);
            this.splitContainer1.Panel2Word = "";
            this.splitContainer1.Size = new System.Drawing.Size(616, 286);
            this.splitContainer1.SplitterDistance = 289;
            this.splitContainer1.TabIndex = 3;
            //
            // iconTreeView
            //
            this.iconTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.iconTreeView.CheckBoxes = true;
            this.iconTreeView.ImageIndex = 0;
            this.iconTreeView.ImageSize = new System.Drawing.Size(16, 16);
            this.iconTreeView.ItemHeight = 19;
            this.iconTreeView.Location = new System.Drawing.Point(3, 3);
            this.iconTreeView.Name = "iconTreeView";
            this.iconTreeView.SelectedImageIndex = 0;
            this.iconTreeView.ShowPlusMinus = false;
            this.iconTreeView.Size = new System.Drawing.Size(283, 280);
            this.iconTreeView.StyledColor = true;
            this.iconTreeView.TabIndex = 0;
            this.iconTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.iconTreeView_AfterSelect);
            //
            // styledCheckBoxes1
            //
            this.styledCheckBoxes1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.styledCheckBoxes1.AutoScroll = true;
            this.styledCheckBoxes1.DefaultValue = new string[0];
            this.styledCheckBoxes1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.styledCheckBoxes1.LineAfter = -1;
            this.styledCheckBoxes1.LineBefore = -1;
            this.styledCheckBoxes1.Location = new System.Drawing.Point(3, 3);
            this.styledCheckBoxes1.Name = "styledCheckBoxes1";
            this.styledCheckBoxes1.SaveEnabled = true;
            this.styledCheckBoxes1.SaveInField = "";
            this.styledCheckBoxes1.Size = new System.Drawing.Size(317, 280);
            this.styledCheckBoxes1.TabIndex = 0;
            this.styledCheckBoxes1.TreatAllRowsAsAny = false;
            this.styledCheckBoxes1.Value = "";
            this.styledCheckBoxes1.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.styledCheckBoxes1.View = System.Windows.Forms.View.Details;
            this.styledCheckBoxes1.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.styledCheckBoxes1_ItemChecked);
            //
            // FrmGuidesFields
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(631, 340);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Verdana", 8.5F);
            this.FormName = "surface_structure_of_guides_fields";
            this.Text = "Surface structure of \"guides_fields\"";
            this.Word = "Surface structure of \"guides_fields\"";
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.FrmGuidesFields_Accepted);
            this.FormLoaded += new System.EventHandler(this.FrmGuidesFields_Load);
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public FrmGuidesFields()
        {
            InitializeComponent();
        }

        private ObdavoSplitContainer splitContainer1;
        private StyledIconTreeView iconTreeView;
        private StyledCheckBoxes styledCheckBoxes1;
        /// <summary>
        /// Every guides_fields row as an upper-cased (FormName, ReferenceName) pair, loaded on the
        /// first FillValue call and not reloaded afterwards.
        /// </summary>
        private List<TowStringsIntBoolean> _treeFields = null;

        /// <summary>
        /// Returns false when the module/field pair has a row in guides_fields and true otherwise,
        /// ignoring case because both sides are upper-cased; e.g. a row ("Clients","Phone") makes
        /// FillValue("clients","phone") false.
        /// </summary>
        private bool FillValue(string ModuleName, string FieldName)
        {
            if (_treeFields == null)
            {
                _treeFields = new List<TowStringsIntBoolean>();
                TBReader tb = Functions.GetTBReader("guides_fields", DataAccessingType.Attached);
                while (tb.Read()) _treeFields.Add(new TowStringsIntBoolean(tb.GetString("FormName").ToUpper(), tb.GetString("ReferenceName").ToUpper(), false));
            }
            ModuleName = ModuleName.ToUpper();
            FieldName = FieldName.ToUpper();
            foreach (TowStringsIntBoolean item in _treeFields)
            {
                if (item.Value1 == ModuleName)
                {
                    if (item.Value2 == FieldName)
                        return false;
                }
            }
            return true;
        }

        private static string SqlText(string value)
        {
            // Doubles single quotes so the value can sit inside the quoted SQL literals built
            // below; null becomes an empty string.
            return (value ?? "").Replace("'", "''");
        }

        private void FrmGuidesFields_Accepted(object sender, CancelEventArgs e)
        {
            if (_disabledModules == null) return;
            foreach (StringAndObject item in _disabledModules.Items)
            {
                if (item.Value is List<TowStringsIntBoolean>)
                {
                    // Only modules whose list was built by getList are rewritten, and their old
                    // rows go first so that re-checked fields leave the table.
                    Functions.ExcuteThis("DELETE FROM [guides_fields] WHERE [FormName]='" + SqlText(item.Name) + "'");
                    List<TowStringsIntBoolean> cells = (List<TowStringsIntBoolean>)item.Value;
                    foreach (TowStringsIntBoolean cell in cells)
                    {
                        // Only unchecked fields are stored, matching FillValue, which reads a
                        // missing row as checked.
                        if (!cell.BoolValue) Functions.InsertValues(53, "guides_fields", string.Concat(new string[]{"'", SqlText(item.Name), "','", SqlText(cell.Value1), "'"}));
                    }
                }
            }
        }


        private void FrmGuidesFields_Load(object sender, EventArgs e)
        {
            iconTreeView.ImageSize = new Size(32, 32);
            foreach (System.Windows.Forms.Control item in Launcher.ProgramEntry.MainForm.GrGuides.Controls)
            {
                if (item is ObdavoButton)
                {
                    ObdavoButton b = (ObdavoButton)item;
                    // The icon is added before the item, so Images.Count - 1 is this button's icon
                    // index.
                    iconTreeView.AddIcon(b.Image);
                    iconTreeView.AddItem(b.MyCommand, b.Text, iconTreeView.Images.Count - 1);
                }
            }
        }

        /// <summary>
        /// Per-module field lists keyed by module name; they hold the user's edits until Accepted
        /// writes them.
        /// </summary>
        private StringAndObjectCollection _disabledModules = null;

        private List<TowStringsIntBoolean> getList(string ModuleName)
        {
            if (_disabledModules == null) _disabledModules = new StringAndObjectCollection();
            object makozebi = _disabledModules[ModuleName];
            if (makozebi is List<TowStringsIntBoolean>) return (List<TowStringsIntBoolean>)makozebi;
            else
            {
                List<TowStringsValue> temp1 = StaticForms.GetTreeFields(ModuleName);
                List<TowStringsIntBoolean> temp2 = new List<TowStringsIntBoolean>();
                foreach (TowStringsValue item in temp1)
                {
                    // Check states come from the table only on first build; later calls return the
                    // cached list, so edits survive switching nodes.
                    temp2.Add(new TowStringsIntBoolean(item.Value1, item.Value2, FillValue(ModuleName, item.Value1)));
                }
                _disabledModules[ModuleName] = temp2;
                return temp2;
            }
        }

        private void iconTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null) return;
            List<TowStringsIntBoolean> items = getList(e.Node.Tag.ToString());
            // Cleared before the null check, so a module without a list shows no choices.
            styledCheckBoxes1.Items.Clear();
            if (items == null) return;
            // Suppresses styledCheckBoxes1_ItemChecked while choices are added, so filling the
            // list doesn't write back into it.
            searching = true;
            foreach (TowStringsIntBoolean item in items)
            {
                styledCheckBoxes1.AddChoice(item.Value1, item.BoolValue, item.Value2);
            }
            searching = false;
        }

        private bool searching = false;
        private void styledCheckBoxes1_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (searching) return;
            if (iconTreeView.SelectedNode == null) return;
            string ModuleName = iconTreeView.SelectedNode.Tag.ToString();
            List<TowStringsIntBoolean> items = getList(ModuleName);
            for (int i = 0; i < items.Count; i++)
            {
                if (Functions.IsEqualString(e.Item.Text, items[i].Value1))
                {
                    // The matched entry is replaced with a copy carrying the new check state
                    // rather than changed in place.
                    items[i] = new TowStringsIntBoolean(items[i].Value1, items[i].Value2, e.Item.Checked);
                    _disabledModules[ModuleName] = items;
                    return;
                }
            }
        }
    }
}
