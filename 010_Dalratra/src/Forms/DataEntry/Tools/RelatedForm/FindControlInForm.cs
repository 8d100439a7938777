/*
 * Runs a selection dialog: the user picks a category in cForm, then a form or report in rForm,
 * then ticks items in the tvForm tree, and gets back the ticked leaves as a list. Loading fills
 * cForm, and each combo's selection change refills the next stage: categories to windows to tree
 * nodes. For a report the tree holds its grid columns; otherwise it holds the controls of the
 * form, grid columns and, for type 100, stored commands. On accept, the checked leaves and the
 * current combo values are written into result, which ShowMe returns after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.CYDETOR;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Tools;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterDataXtra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Tools.RelatedForm
{
    public class FindControlInForm : FormOKCancel
    {
        /// <summary>
        /// Picks both which categories are listed (GetFormsCategories(!_forReports, _forReports))
        /// and whether the tree shows report columns or form controls.
        /// </summary>
        bool _forReports = false;
        /// <summary>
        /// Filled only by the Accepted handler; it stays empty if the dialog is closed without a
        /// successful accept.
        /// </summary>
        ListOfItems result;
        System.ComponentModel.IContainer components = null;
        XtrDataCombo cForm;
        XtrDataCombo rForm;
        YXTreeView tvForm;

        public FindControlInForm(bool _forReports)
        {
            components = null;
            InitializeComponent();
            this._forReports = _forReports;
            result = new ListOfItems();
        }

        /// <summary>
        /// Blocks until the dialog closes; callers can tell a real accept by result.Accepted, which
        /// only the accept handler sets to true.
        /// </summary>
        public ListOfItems ShowMe()
        {
            ShowMeAsDialog();
            return result;
        }

        void FindControlInForm_Accepted(object c, CancelEventArgs e)
        {
            foreach (TreeNode cTemp in tvForm.Nodes)
                CollectCheckedNodes(cTemp);
            // Setting e.Cancel keeps the dialog open when nothing is ticked, so an accepted result
            // always holds at least one item.
            if (result.Count < 1)
            {
                e.Cancel = true;
                Functions.MsgBox("Select_Control");
                return;
            }
            
            result.Properties["FormName"] = GetFormName();
            result.Properties["FormOperation"] = GetFormType();
            // FormName is rForm's value, while OptionName is its displayed text.
            result.Properties["OptionName"] = rForm.Text;
            result.Accepted = true;
        }

        /// <summary>
        /// Only leaves become items, so a ticked parent contributes just its ticked children; each
        /// item copies the node's Tag and ImageKey.
        /// </summary>
        void CollectCheckedNodes(TreeNode c)
        {
            if (c.Nodes.Count == 0)
                if (c.Checked)
                {
                    StringAndObjectCollection item = new StringAndObjectCollection();
                    item["FormName"] = c.Tag;
                    item["OptionName"] = c.ImageKey;
                    result.Add(item);
                }
            foreach (TreeNode cTemp in c.Nodes)
                CollectCheckedNodes(cTemp);
        }

        void FindControlInForm_FormLoaded(object c, EventArgs e)
        {
            LoadCategories();
            tvForm.AddImage(ProgramResource.ICON03);
        }

        void LoadCategories()
        {
            foreach (IntAndString i in FormOperations.StaticForms.GetFormsCategories(!_forReports, _forReports))
                cForm.AddItem(i.IntValue, i.StringValue);
            // Selecting the first category runs cForm_SelectedIndexChanged, which fills rForm.
            cForm.SelectedIndex = 0;
            rForm.HaveAddButton = cForm.HaveAddButton = false;
        }

        void cForm_SelectedIndexChanged(object c, EventArgs e)
        {
            int formType = GetFormType();
            rForm.Items.Clear();
            // The "None" entry has a null value, so choosing it leaves GetFormName empty and the
            // tree cleared.
            rForm.AddItem(null, "None");
            ListOfObjectAndTowStringClass windows = FormOperations.StaticForms.GetWindowsOfType(formType);
            // With no windows for the type, rForm keeps only "None" and its selection is not
            // reset.
            if (windows == null) return;
            foreach (TowStringsAndObject i in windows)
                rForm.AddItem(i.Value1, i.Value2);
            rForm.SelectedIndex = 0;
        }

        int GetFormType()
        {
            int value = Functions.CInt(cForm.Value);
            return value;
        }

        string GetFormName()
        {
            return rForm.Value;
        }

        void rForm_SelectedIndexChanged(object c, EventArgs e)
        {
            if (_forReports)
                LoadReportColumns();
            else
                LoadFormControls();
        }

        void LoadReportColumns()
        {
            tvForm.Nodes.Clear();
            if (Functions.NoText(GetFormName())) return;
            FinalReport report = FormOperations.StaticForms.GetReport(GetFormName());
            if (report != null)
            {
                tvForm.AddItem("Dictionary", "<b>" + Term("WORD") + ":</b> " + "Dictionary", 0);
                foreach (iGCol cCol in report.ReportGrid.Details.Cols)
                {
                    if (Functions.NoText(cCol.Key)) continue;
                    // Keys of two characters or fewer are skipped: "ID" is left out, "Name" is
                    // added.
                    if (cCol.Key.Length > 2)
                        tvForm.AddItem(cCol.Key.ToString(), cCol.Text.ToString(), 0);
                }
            }
        }

        void LoadFormControls()
        {
            tvForm.Nodes.Clear();
            if (Functions.NoText(GetFormName())) return;
            XtrForm _vf = FormOperations.StaticForms.GetForm(GetFormType(), GetFormName());
            if (_vf == null) return;
            // Controls inside a SplitContainer's panels or an ObdavoGroupBox go straight to the top
            // level, with no node for the wrapper.
            foreach (Control control in _vf.Controls)
            {
                if (control is SplitContainer)
                {
                    foreach (Control c in (control as SplitContainer).Panel1.Controls)
                        AddControl(null, c);
                    foreach (Control c in (control as SplitContainer).Panel2.Controls)
                        AddControl(null, c);
                }
                else if (control is ObdavoGroupBox)
                {
                    foreach (Control c in control.Controls)
                        AddControl(null, c);
                }
                else
                    AddControl(null, control);
            }

            // Commands stored for the named form are added as fake controls: Name holds
            // CommandText, Text holds CommandName, and isFind keeps them even without children.
            if (GetFormType() == 100)
            {
                TBReader reader = DatabaseValues.GetDesignedFormCommands(GetFormName());
                while (reader.Read())
                {
                    Control c = new Control();
                    c.Name = reader.GetString("CommandText");
                    c.Text = reader.GetString("CommandName");
                    AddControlNode(null, c, true);
                }
            }
        }

        void AddControl(TreeNode c, Control e)
        {
            AddControlNode(c, e, false);
        }

        /// <summary>
        /// Builds a node for control e under c (or at top level when c is null), then adds grid
        /// columns or recursed children beneath it.
        /// </summary>
        void AddControlNode(TreeNode c, Control e, bool isFind)
        {
            // Tab panels are skipped together with everything inside them.
            if (e is XtrTabPanel)
                return;
            bool isSpTab = false;
            string _text1 = ControlsLibraries.GetControlText(e);
            if (Functions.NoText(_text1))
            {
                if (e is SpTabControl)
                {
                    _text1 = Term("Tabs");
                    isSpTab = true;
                }

            }
            // A control without a name or text is dropped before recursion, so its children are
            // dropped too.
            if (Functions.NoText(e.Name) || Functions.NoText(_text1))
                return;
            TreeNode node = null;
            if (!isSpTab)
            {
                if (c == null)
                    node = tvForm.AddItem(e.Name, _text1, 0);
                else
                    node = tvForm.AddItem(e.Name, c, _text1, 0);
            }

            if (e is XtrEnterDataGrid)
            {
                foreach (iGCol iCol in (e as XtrEnterDataGrid).Cols)
                {
                    // Only columns tagged with XtrColInformations are listed; grid "gLines" with
                    // column "Qty" gives key "gLines.ColInfo.Qty".
                    if (iCol.Tag is XtrColInformations)
                        tvForm.AddItem(e.Name + "." + "ColInfo" + "." + iCol.Key, node, _text1 + "." + iCol.Text, 0);
                }
            }
            else if (ControlsLibraries.GetControlType(e) < 1)
            {
                // Children are added through AddControl, so nested entries never use isFind.
                foreach (Control i in e.Controls)
                    AddControl(node, i);
                if (!isFind && !isSpTab)
                {
                    // A container that ended up with no child nodes is removed from wherever it
                    // was added, keeping the tree to things that can be picked.
                    if (node.Nodes.Count < 1)
                    {
                        if (c == null)
                            tvForm.Nodes.Remove(node);
                        else
                            c.Nodes.Remove(node);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires cForm and rForm selection changes and the form's Accepted and FormLoaded events;
        /// tvForm shows checkboxes with CheckAllChilds set.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.cForm = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.rForm = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.tvForm = new Dalratra.Controls.Customize.YXTreeView();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // cForm
            // 
            this.cForm.ClearOnNew = false;
            this.cForm.DataValue = null;
            this.cForm.DefaultValue = null;
            this.cForm.DisplayMemberIsTerm = false;
            this.cForm.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cForm.DynamicLoad = false;
            this.cForm.HaveAddButton = false;
            this.cForm.HaveSearchButton = null;
            this.cForm.HaveViewButton = "";
            this.cForm.IsDistinct = false;
            this.cForm.IsEditEnabled = Dalratra.Controls.EnterDataDalratra.XtrTriState.False;
            this.cForm.IsNeeded = false;
            this.cForm.IsRequired = "=";
            this.cForm.IsSpeacial = "SourceName";
            this.cForm.Location = new System.Drawing.Point(10, 9);
            this.cForm.Name = "cForm";
            this.cForm.OrderField = "SourceName";
            this.cForm.ReserveWord = "";
            this.cForm.SaveInField = "";
            this.cForm.SearchCondition = "";
            this.cForm.Size = new System.Drawing.Size(235, 21);
            this.cForm.SourceFilterSort = false;
            this.cForm.SourceStatement = "";
            this.cForm.TabIndex = 3;
            this.cForm.TypeInformation = 216;
            this.cForm.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.cForm.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cForm.Word = "SourceName";
            this.cForm.SelectedIndexChanged += new System.EventHandler(this.cForm_SelectedIndexChanged);
            // 
            // rForm
            // 
            this.rForm.ClearOnNew = false;
            this.rForm.DataValue = null;
            this.rForm.DefaultValue = null;
            this.rForm.DisplayMemberIsTerm = false;
            this.rForm.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.rForm.DynamicLoad = false;
            this.rForm.HaveAddButton = false;
            this.rForm.HaveSearchButton = null;
            this.rForm.HaveViewButton = "";
            this.rForm.IsDistinct = false;
            this.rForm.IsEditEnabled = Dalratra.Controls.EnterDataDalratra.XtrTriState.False;
            this.rForm.IsNeeded = false;
            this.rForm.IsRequired = "=";
            this.rForm.IsSpeacial = "Name";
            this.rForm.Location = new System.Drawing.Point(253, 9);
            this.rForm.Name = "rForm";
            this.rForm.OrderField = "SourceName";
            this.rForm.ReserveWord = "";
            this.rForm.SaveInField = "";
            this.rForm.SearchCondition = "";
            this.rForm.Size = new System.Drawing.Size(235, 21);
            this.rForm.SourceFilterSort = false;
            this.rForm.SourceStatement = "";
            this.rForm.TabIndex = 3;
            this.rForm.TypeInformation = 216;
            this.rForm.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.rForm.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.rForm.Word = "Name";
            this.rForm.SelectedIndexChanged += new System.EventHandler(this.rForm_SelectedIndexChanged);
            // 
            // tvForm
            // 
            this.tvForm.AllowDrop = true;
            this.tvForm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tvForm.CheckAllChilds = true;
            this.tvForm.CheckBoxes = true;
            this.tvForm.ImageIndex = 0;
            this.tvForm.ImageSize = new System.Drawing.Size(16, 16);
            this.tvForm.Location = new System.Drawing.Point(10, 38);
            this.tvForm.Name = "tvForm";
            this.tvForm.SelectedImageIndex = 0;
            this.tvForm.ShowCheckBoxes = true;
            this.tvForm.Size = new System.Drawing.Size(500, 250);
            this.tvForm.TabIndex = 4;
            // 
            // FindControlInForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 334);
            this.Controls.Add(this.tvForm);
            this.Controls.Add(this.rForm);
            this.Controls.Add(this.cForm);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FindControlInForm";
            this.Text = "Select_Control";
            this.Word = "Select_Control";
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.FindControlInForm_Accepted);
            this.FormLoaded += new System.EventHandler(this.FindControlInForm_FormLoaded);
            this.Controls.SetChildIndex(this.cForm, 0);
            this.Controls.SetChildIndex(this.rForm, 0);
            this.Controls.SetChildIndex(this.tvForm, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
