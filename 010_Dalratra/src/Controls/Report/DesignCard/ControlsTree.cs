/*
 * Builds a TreeView outline of the input controls on a form, with one node per listed field, group
 * or grid column. LoadControls hands the form's top-level children to the Control-based
 * AddControl, which branches on each control's full runtime type name. Containers are either
 * flattened or given a group node and walked recursively, entry controls become leaf nodes, and
 * grids become a node with one child per column. Every node is built by the string-based
 * AddControl, which fills a myTVNode, picks its icon by ControlType from keys named in
 * InitializeComponent, and attaches it under the given parent or at the root. The AllControls
 * flag, set to true by the constructor, decides whether most text, date, search and combo inputs
 * are listed.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.Forms;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.Report.DesignCard
{
    /// <summary>
    /// Each node is a myTVNode that keeps its caption, a data-source string, a ControlType and a
    /// reference to the control it came from in RatedControl.
    /// </summary>
    public class ControlsTree : TreeView
    {
        /// <summary>
        /// Icons for the nodes, looked up by key name. The list is created in InitializeComponent
        /// and owned by components.
        /// </summary>
        private ImageList imageList;
        private IContainer components;
        /// <summary>
        /// Set by LoadControls to the control passed to it.
        /// </summary>
        private Control rootControl;
        private bool allControls;
        /// <summary>
        /// When false, check box, text, date, search and combo entry controls get no node. Toggle
        /// buttons, numbers, time fields, images, buttons, groups and grids are listed either way.
        /// The flag is read while nodes are built, so changing it afterwards does not alter a tree
        /// already loaded.
        /// </summary>
        public bool AllControls
        {
            get
            {
                return allControls;
            }
            set
            {
                allControls = value;
            }
        }
        /// <summary>
        /// Only the direct children of Frm are passed on, each with a null parent so they land at
        /// the root. Frm itself gets no node, and deeper controls are reached through the container
        /// branches of AddControl. Existing nodes are not cleared, so a second call lists the same
        /// controls again after them.
        /// </summary>
        public void LoadControls(Control Frm)
        {
            rootControl = Frm;
            foreach (Control c in rootControl.Controls)
                AddControl(c, null);
        }
        /// <summary>
        /// Matches on the exact runtime type name, so a subclass of a listed control falls to the
        /// default branch. Of those, only XtrForm is caught there, by an "is" test.
        /// </summary>
        // The designer adds a form's tab pages and grid details at the root (as LoadControls does with null).
        public void AddControl(Control Cr) { AddControl(Cr, null); }
        /// <summary>
        /// MainCr is the node that new entries go under, or null for the root. Containers either
        /// pass MainCr straight to their children or create a group node and pass that down
        /// instead. A control with no matching branch adds nothing, and its children are not
        /// visited.
        /// </summary>
        public void AddControl(Control Cr, TreeNode MainCr)
        {
            ControlType c;
            // Holds the node caption. Several branches build it through a chain of fallbacks.
            string e = "";
            string typeName = Cr.GetType().ToString();

            switch (typeName)
            {
                case "Dalratra.Controls.SpControls.DataListDetailsView":
                    AddDetailsView((DataListDetailsView)Cr, MainCr);
                    break;
                // The panel gets no node of its own. Its children are added beside its siblings
                // under MainCr.
                case "Xtra.Controls.SpControls.SpPanel":
                    foreach (Control Cr1 in Cr.Controls)
                        this.AddControl(Cr1, MainCr);
                    break;
                // Listed even when AllControls is false. The control's Name serves as both the
                // node name and its data source.
                case "Xtra.Controls.SpControls.SpToggleButton":
                    c = ControlType.ToggleButton;
                    this.AddControl(Cr.Name, ((XtrToggleButton)Cr).Name, MainCr, ((XtrToggleButton)Cr).Text, c, Cr);
                    break;
                case "Xtra.Controls.SpControls.SpCheckBox":
                    if (AllControls)
                    {
                        c = ControlType.CheckBox;
                        this.AddControl(Cr.Name, ((EnterCheckBoxData)Cr).Name, MainCr, ((EnterCheckBoxData)Cr).Text, c, Cr);
                    }
                    break;
                case "Xtra.Controls.SpControls.SpTextBox":
                    if (AllControls)
                    {
                        c = ControlType.EnterData;
                        this.AddControl(Cr.Name, ((EnterTextData)Cr).Name, MainCr, ((EnterTextData)Cr).WordKey, c, Cr);
                    }
                    break;
                case "Dalratra.Controls.EnterDataDalratra.XtrDataText":
                    if (AllControls)
                    {
                        // Caption order: WordKey, or the translated ReserveWord when
                        // Functions.NoText reports that WordKey has no text. If that is still
                        // empty, the related label's text is used. With no label but a non-empty
                        // ReserveWord, the method returns without adding a node. Example: WordKey
                        // "", ReserveWord "R" translating to "", no label gives no node. WordKey
                        // "", ReserveWord "", no label gives a node with an empty caption.
                        e = Functions.NoText(((XtrDataText)Cr).WordKey) ? Translator.Term(((XtrDataText)Cr).ReserveWord) : ((XtrDataText)Cr).WordKey;
                        if (e.Length == 0)
                        {
                            if (((XtrDataText)Cr).RelatedLabel != null)
                                e = ((XtrDataText)Cr).RelatedLabel.Text;
                            else if (((XtrDataText)Cr).ReserveWord.Length > 0)
                                return;
                        }

                        c = ControlType.EnterData;
                        this.AddControl(Cr.Name, ((XtrDataText)Cr).Name, MainCr, e, c, Cr);
                    }
                    break;
                // As with the panel, no node is made for the box, and its children go under
                // MainCr.
                case "Xtra.Controls.SpControls.SpGroupBox":
                    c = ControlType.Group;
                    foreach (Control Cr1 in Cr.Controls)
                        this.AddControl(Cr1, MainCr);
                    break;
                case "Xtra.Controls.SpControls.SpGroupBoxView":
                    c = ControlType.Group;
                    foreach (Control Cr1 in Cr.Controls)
                        this.AddControl(Cr1, MainCr);
                    break;
                // The caption is WordKey, or the translated ReserveWord when WordKey is empty.
                // This branch is not gated by AllControls.
                case "Xtra.Controls.SpControls.SpNumberView":
                    c = ControlType.EnterNumber;
                    e = ((EnterNumberData)Cr).WordKey;
                    if (e.Length == 0)
                        e = Translator.Term(((EnterNumberData)Cr).ReserveWord);
                    this.AddControl(Cr.Name, ((EnterNumberData)Cr).Name, MainCr, e, c, Cr);
                    break;
                // The caption is a fixed term passed through ProgramLanguage.Term, and the data
                // source is the control's Name.
                case "Xtra.Controls.SpControls.SpNumber":
                    c = ControlType.EnterNumber;
                    e = ProgramLanguage.Term("انتخاب عدد دلخواه");
                    this.AddControl(Cr.Name, Cr.Name, MainCr, e, c, Cr);
                    break;
                case "Dalratra.Controls.EnterDataXtra.XtrDataNumber":
                    c = ControlType.EnterNumber;
                    // Caption fallback order: WordKey, then the related label's text, then the
                    // translated ReserveWord. Example: WordKey "" with a label reading "Total"
                    // gives "Total". With no label, the ReserveWord term is used.
                    e = ((XtrDataNumber)Cr).WordKey;
                    if (e.Length == 0)
                        if (((XtrDataNumber)Cr).RelatedLabel != null)
                            e = ((XtrDataNumber)Cr).RelatedLabel.Text;
                    if (e.Length == 0)
                        e = Translator.Term(((XtrDataNumber)Cr).ReserveWord);

                    this.AddControl(Cr.Name, ((XtrDataNumber)Cr).Name, MainCr, e, c, Cr);
                    break;
                case "Dalratra.Controls.EnterData.NumberView":
                    c = ControlType.EnterNumber;
                    e = ((NumberView)Cr).WordKey;
                    if (e.Length == 0)
                        e = Translator.Term(((NumberView)Cr).ReserveWord);
                    this.AddControl(Cr.Name, Cr.Name, MainCr, e, c, Cr);
                    break;
                // Listed only when WordKey is non-empty. The data source is SaveInField, not the
                // control name.
                case "Dalratra.Controls.EnterData.EnterBySearch":
                    if (AllControls)
                        if (((EnterBySearch)Cr).WordKey.Length > 0)
                        {
                            c = ControlType.EnterBySearch;
                            this.AddControl(Cr.Name, ((EnterBySearch)Cr).SaveInField, MainCr, ((EnterBySearch)Cr).WordKey, c, Cr);
                        }
                    break;
                // When WordKey is empty, the related label's non-empty text serves as the caption.
                // If neither is available, the control gets no node.
                case "Dalratra.Controls.EnterDataXtra.XtrSearchData":
                    if (AllControls)
                        if (((XtrSearchData)Cr).WordKey.Length > 0)
                        {
                            c = ControlType.EnterBySearch;
                            this.AddControl(Cr.Name, ((XtrSearchData)Cr).SaveInField, MainCr, ((XtrSearchData)Cr).WordKey, c, Cr);
                        }
                        else if (((XtrSearchData)Cr).RelatedLabel != null)
                            if (((XtrSearchData)Cr).RelatedLabel.Text.Length > 0)
                            {
                                c = ControlType.EnterBySearch;
                                this.AddControl(Cr.Name, ((XtrSearchData)Cr).SaveInField, MainCr, ((XtrSearchData)Cr).RelatedLabel.Text, c, Cr);
                            }
                    break;
                case "Dalratra.Controls.EnterData.EnterComboData":
                    if (AllControls)
                        if (((EnterComboData)Cr).WordKey.Length > 0)
                        {
                            c = ControlType.EnterComboData;
                            this.AddControl(Cr.Name, ((EnterComboData)Cr).SaveInField, MainCr, ((EnterComboData)Cr).WordKey, c, Cr);
                        }
                    break;
                case "Dalratra.Controls.EnterDataDalratra.XtrDataCombo":
                    // Accepted when either WordKey or ReserveWord is non-empty. The caption uses
                    // the translated ReserveWord whenever Functions.NoText reports that WordKey
                    // has no text.
                    if (AllControls)
                        if (((XtrDataCombo)Cr).WordKey.Length > 0 || ((XtrDataCombo)Cr).ReserveWord.Length > 0)
                        {
                            c = ControlType.EnterComboData;
                            this.AddControl(Cr.Name, ((XtrDataCombo)Cr).SaveInField, MainCr, Functions.NoText(((XtrDataCombo)Cr).WordKey) ? Translator.Term(((XtrDataCombo)Cr).ReserveWord) : ((XtrDataCombo)Cr).WordKey, c, Cr);
                        }
                    break;
                // Creates a group node captioned with the control's Text and an empty data source.
                // The children are nested under that node rather than under MainCr.
                case "Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl":
                    e = ((XtrAnderControl)Cr).Text;
                    c = ControlType.Group;
                    var anderNode = AddControl(Cr.Name, "", MainCr, e, c, Cr);
                    foreach (Control Cr1 in Cr.Controls)
                        this.AddControl(Cr1, anderNode);
                    break;
                // Both type names share this branch and read Text and ReplasmentLabel through
                // ObdavoGroupBox. The translated ReplasmentLabel is used when Text is empty, and
                // the children go under the new group node.
                case "Dalratra.Controls.Ribbon.ObdavoRibbonTabPage":
                case "Dalratra.Controls.Ribbon.ObdavoGroupBox":
                    e = ((ObdavoGroupBox)Cr).Text;
                    if (e.Length == 0)
                        e = Translator.Term(((ObdavoGroupBox)Cr).ReplasmentLabel);
                    c = ControlType.Group;
                    var Group = AddControl(Cr.Name, "", MainCr, e, c, Cr);
                    foreach (Control Cr1 in Cr.Controls)
                        this.AddControl(Cr1, Group);
                    break;
                case "Dalratra.Controls.Ribbon.ObdavoRibbonGroup":
                    c = ControlType.Group;
                    // Captioned with the ribbon group's Text and given an empty data source. The
                    // children are nested beneath it.
                    var RibbonGroup = AddControl(Cr.Name, "", MainCr, ((ObdavoRibbonGroup)Cr).Text, c, Cr);
                    foreach (Control Cr1 in Cr.Controls)
                        this.AddControl(Cr1, RibbonGroup);
                    break;
                // Each of the two panels is passed back through AddControl with the same parent,
                // so how a panel is handled depends on its own type name.
                case "Dalratra.Controls.VSControls.ObdavoSplitContainer":
                    AddControl(((ObdavoSplitContainer)Cr).Panel1, MainCr);
                    AddControl(((ObdavoSplitContainer)Cr).Panel2, MainCr);
                    break;
                // Grids are built by helpers that add the grid node and then a child for each
                // column.
                case "Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid":
                    AddXtrEnterDataGrid((XtrEnterDataGrid)Cr, MainCr);
                    break;
                case "TenTec.Windows.iGridLib.iGrid":
                    AddIGrid((TenTec.Windows.iGridLib.iGrid)Cr, MainCr);
                    break;
                case "Dalratra.Controls.EnterData.EnterDataGrid":
                    AddEnterDataGrid((EnterDataGrid)Cr, MainCr);
                    break;
                case "Dalratra.Controls.EnterData.EnterDateData":
                    if (AllControls)
                    {
                        c = ControlType.EnterDate;
                        this.AddControl(Cr.Name, ((EnterDateData)Cr).Name, MainCr, ((EnterDateData)Cr).WordKey, c, Cr);
                    }
                    break;
                // Added with ControlType.Button, so it shows the button icon. Its caption is a
                // fixed date term.
                case "Xtra.Controls.SpControls.SpDate":
                    this.AddControl(Cr.Name, Cr.Name, MainCr, ProgramLanguage.Term("تاریخ دلخواه"), ControlType.Button, Cr);
                    break;
                case "Dalratra.Controls.EnterDataDalratra.XtrDataTime":
                    c = ControlType.EnterTime;
                    // Always listed. The caption comes from Functions.IsEmpty, given WordKey and a
                    // fixed translated term.
                    this.AddControl(Cr.Name, ((XtrDataTime)Cr).Name, MainCr, Functions.IsEmpty(((XtrDataTime)Cr).WordKey, ProgramLanguage.Term("زمان")), c, Cr);
                    break;
                case "Dalratra.Controls.VSControls.DateSelector":
                case "Dalratra.Controls.EnterDataXtra.XtrDataDate":
                    if (AllControls)
                    {
                        // Both type names reach this branch, so the is-test separates them.
                        // DateSelector gets a fixed caption, while XtrDataDate uses its WordKey.
                        if (Cr is DateSelector)
                        {
                            c = ControlType.EnterDate;
                            this.AddControl(Cr.Name, ((DateSelector)Cr).Name, MainCr, ProgramLanguage.Term("تاریخ"), c, Cr);
                        }
                        else
                        {
                            c = ControlType.EnterDate;
                            this.AddControl(Cr.Name, ((XtrDataDate)Cr).Name, MainCr, ((XtrDataDate)Cr).WordKey, c, Cr);
                        }
                    }
                    break;
                case "Dalratra.Controls.EnterData.EnterImageData":
                    c = ControlType.Image;
                    // The data source is SaveInField, and the caption is a translated resource
                    // string, the same for every image control.
                    this.AddControl(Cr.Name, ((EnterImageData)Cr).SaveInField, MainCr, Translator.Term(ResourceLookup.ResourceStrings.GetString2(150364)), c, Cr);
                    break;
                case "Xtra.Controls.SpControls.SpSearchButton":
                    // The caption is the translated WordIsNotSelected, and the node is typed as a
                    // button.
                    this.AddControl(Cr.Name, Cr.Name, MainCr, Translator.Term(((SpSplitSearshButton)Cr).WordIsNotSelected), ControlType.Button, Cr);
                    break;
                default:
                    // Three more type names, held as resource strings, are built as
                    // XtrEnterDataGrid. An XtrForm reached during the walk gets a Form node
                    // captioned with its Text, and its children are placed under that node.
                    if (typeName == ResourceLookup.ResourceStrings.GetString2(159184) || typeName == ResourceLookup.ResourceStrings.GetString2(19600) || typeName == ResourceLookup.ResourceStrings.GetString2(258518))
                    {
                        AddXtrEnterDataGrid((XtrEnterDataGrid)Cr, MainCr);
                    }
                    else if (Cr is XtrForm)
                    {
                        e = Cr.Text;
                        c = ControlType.Form;
                        var MyForm = AddControl(Cr.Name, "", MainCr, e, c, Cr);
                        foreach (Control p in Cr.Controls)
                            AddControl(p, MyForm);
                    }
                    break;
            }
        }

        /// <summary>
        /// The grid node's data source is SaveInTable. Its caption joins a translated resource
        /// term, a resource separator and the translated Word. Each column in Cols becomes an
        /// Equation child, in column order.
        /// </summary>
        private void AddEnterDataGrid(EnterDataGrid c, TreeNode e)
        {
            var f = AddControl(c.Name, c.SaveInTable, e, Translator.Term(ResourceLookup.ResourceStrings.GetString2(197106)) + ResourceLookup.ResourceStrings.GetString2(8186) + Translator.Term(c.Word), ControlType.Grid, c);

            foreach (TenTec.Windows.iGridLib.iGCol g in c.Cols)
                AddEnterDataGridColumn(g, f, ControlType.Equation, c);
        }

        /// <summary>
        /// The caption is only the translated resource term, and the data source is the grid's
        /// Name. Every column becomes a child through AddIGridColumn.
        /// </summary>
        private void AddIGrid(TenTec.Windows.iGridLib.iGrid c, TreeNode e)
        {
            var f = AddControl(c.Name, c.Name, e, Translator.Term(ResourceLookup.ResourceStrings.GetString2(197106)), ControlType.Grid, c);

            foreach (TenTec.Windows.iGridLib.iGCol g in c.Cols)
                AddIGridColumn(g, f, ControlType.Equation, c);
        }

        /// <summary>
        /// The node is typed SpDetailsView and captioned with ProgramLanguage.Term of Word. Its
        /// children come from Cols.DataCols, not from a grid column list.
        /// </summary>
        private void AddDetailsView(DataListDetailsView c, TreeNode e)
        {
            var f = AddControl(c.Name, c.Name, e, ProgramLanguage.Term(c.Word), ControlType.SpDetailsView, c);

            foreach (SpDetailsCol g in c.Cols.DataCols)
                AddDetailsColumn(g, f, ControlType.Equation, c);
        }

        /// <summary>
        /// Regular columns are added first, then the ExstraCols value columns, all under the same
        /// XtrGrid node.
        /// </summary>
        private void AddXtrEnterDataGrid(XtrEnterDataGrid c, TreeNode e)
        {
            var f = AddControl(c.Name, c.SaveinTable, e, Translator.Term(ResourceLookup.ResourceStrings.GetString2(197106)) + ResourceLookup.ResourceStrings.GetString2(8186) + Translator.Term(c.Word), ControlType.XtrGrid, c);

            foreach (TenTec.Windows.iGridLib.iGCol g in c.Cols)
                AddXtrGridColumn(g, f, ControlType.Equation, c);

            foreach (ValueCol g in c.ExstraCols)
                AddValueColumn(g, f, ControlType.Equation, c);
        }

        /// <summary>
        /// The node's data source is an expression string. It puts fixed resource pieces around the
        /// view name and the column name. RatedControl is the details view itself, not the column.
        /// </summary>
        private void AddDetailsColumn(SpDetailsCol c, TreeNode e, ControlType f, DataListDetailsView g)
        {
            AddControl(c.Name,ResourceLookup.ResourceStrings.GetString2(208586) + g.Name + ResourceLookup.ResourceStrings.GetString2(8414) + Functions.CString(c.Name) + ResourceLookup.ResourceStrings.GetString2(1569268), e, c.Text, ControlType.Equation, g);
        }

        private void AddIGridColumn(TenTec.Windows.iGridLib.iGCol c, TreeNode e, ControlType f, TenTec.Windows.iGridLib.iGrid g)
        {
            // Nodes are named by column Key, and the caption is the column Text via
            // Functions.CString. Every column gets the same closing resource piece, whatever its
            // type.
            AddControl(c.Key, ResourceLookup.ResourceStrings.GetString2(208586) + g.Name + ResourceLookup.ResourceStrings.GetString2(8414) + Functions.CString(c.Key) + ResourceLookup.ResourceStrings.GetString2(1569268), e, Functions.CString(c.Text), ControlType.Equation, g);
        }

        /// <summary>
        /// A column whose Tag is not an XtrColInformations, including a null Tag, gets no node.
        /// </summary>
        private void AddXtrGridColumn(TenTec.Windows.iGridLib.iGCol c, TreeNode e, ControlType f, XtrEnterDataGrid g)
        {
            object i = c.Tag;
            if (i is XtrColInformations)
            {
                XtrColInformations j = (XtrColInformations)i;
                switch (j.ColType)
                {
                    case XtrColType.Number:
                    case XtrColType.NumberView:
                    case XtrColType.Formula:
                        // Number, NumberView and Formula columns end their expression with one
                        // closing piece. Every other column type ends with the other, so the same
                        // grid name and key can yield two different expressions.
                        AddControl(c.Key, ResourceLookup.ResourceStrings.GetString2(208586) + g.Name + ResourceLookup.ResourceStrings.GetString2(8414) + Functions.CString(c.Key) + ResourceLookup.ResourceStrings.GetString2(1569268), e, Functions.CString(c.Text), ControlType.Equation, g);
                        break;
                    default:
                        AddControl(c.Key, ResourceLookup.ResourceStrings.GetString2(208586) + g.Name + ResourceLookup.ResourceStrings.GetString2(8414) + Functions.CString(c.Key) + ResourceLookup.ResourceStrings.GetString2(1569278), e, Functions.CString(c.Text), ControlType.Equation, g);
                        break;
                }
            }
        }

        private void AddValueColumn(ValueCol c, TreeNode e, ControlType f, XtrEnterDataGrid g)
        {
            // The expression places ColFunction between the grid name and ColName, with the
            // separator piece used twice. It always ends with the non-numeric closing piece. The
            // node is named ColName and captioned ColText.
            AddControl(c.ColName, ResourceLookup.ResourceStrings.GetString2(208586) + g.Name + ResourceLookup.ResourceStrings.GetString2(8414) + c.ColFunction + ResourceLookup.ResourceStrings.GetString2(8414) + c.ColName + ResourceLookup.ResourceStrings.GetString2(1569278), e, c.ColText, ControlType.Equation, g);
        }

        private void AddEnterDataGridColumn(TenTec.Windows.iGridLib.iGCol c, TreeNode e, ControlType f, EnterDataGrid g)
        {
            object i = c.Tag;
            // A non-null Tag is cast directly to EnterDataGrid.ColInfo, so a Tag of another type
            // throws InvalidCastException.
            if (i != null)
            {
                EnterDataGrid.ColInfo j = (EnterDataGrid.ColInfo)i;
                // Only Number, NumberViewOnly, Text and BySearch columns get nodes, split into two
                // closing pieces as in AddXtrGridColumn. Columns of any other type, or with a null
                // Tag, are left out.
                switch (j.ColType)
                {
                    case EnterDataGrid.ColType.Number:
                    case EnterDataGrid.ColType.NumberViewOnly:
                        AddControl(c.Key, ResourceLookup.ResourceStrings.GetString2(208586) + g.Name + ResourceLookup.ResourceStrings.GetString2(8414) + Functions.CString(c.Key) + ResourceLookup.ResourceStrings.GetString2(1569268), e, Functions.CString(c.Text), ControlType.Equation, g);
                        break;
                    case EnterDataGrid.ColType.Text:
                    case EnterDataGrid.ColType.BySearch:
                        AddControl(c.Key, ResourceLookup.ResourceStrings.GetString2(208586) + g.Name + ResourceLookup.ResourceStrings.GetString2(8414) + Functions.CString(c.Key) + ResourceLookup.ResourceStrings.GetString2(1569278), e, Functions.CString(c.Text), ControlType.Equation, g);
                        break;
                }
            }
        }

        public ControlsTree()
        {
            // Set before any nodes are loaded, so by default every AllControls-gated branch adds
            // its node.
            allControls = true;
            InitializeComponent();
            BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Copies the parent's background color. Parent is read without a check, so the tree must
        /// already be placed in a container before this is called.
        /// </summary>
        public void PrepareMe()
        {
            BackColor = Parent.BackColor;
        }

        /// <summary>
        /// These overloads chain down to the full one, filling in NFormat "", Prmt 0 and
        /// ValueColType.None in turn.
        /// </summary>
        public myTVNode AddControl(string NName, string DataSource, TreeNode MainCr, string Txt, ControlType Tp, Control RatedControl)
        {
            return AddControl(NName, DataSource, MainCr, Txt, Tp, RatedControl, "");
        }

        public myTVNode AddControl(string NName, string DataSource, TreeNode MainCr, string Txt, ControlType Tp, Control RatedControl, string NFormat)
        {
            return AddControl(NName, DataSource, MainCr, Txt, Tp, RatedControl, NFormat, 0);
        }

        public myTVNode AddControl(string NName, string DataSource, TreeNode MainCr, string Txt, ControlType Tp, Control RatedControl, string NFormat, int Prmt)
        {
            return AddControl(NName, DataSource, MainCr, Txt, Tp, RatedControl, NFormat, Prmt, ValueColType.None);
        }

        public myTVNode AddControl(string NName, string DataSource, TreeNode MainCr, string Txt, ControlType Tp, Control RatedControl, string NFormat, int Prmt, ValueColType cTp)
        {
            myTVNode node = new myTVNode();
            node.Name = NName;
            node.Text = Txt;
            // A Text value column is recorded as EnterData, but the icon below is still chosen
            // from Tp. Such a node therefore shows Tp's icon.
            node.MyType = cTp == ValueColType.Text ? ControlType.EnterData : Tp;
            node.RatedControl = RatedControl;
            node.Format = NFormat;
            node.Param1 = Prmt;
            node.InformationType = cTp;
            node.DataSource = DataSource;

            string imageKey;
            // Several control types share one key. Every key here is a name given to the image
            // list in InitializeComponent.
            switch (Tp)
            {
                case ControlType.Button:
                case ControlType.Informations:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(21268);
                    break;
                case ControlType.CheckBox:
                case ControlType.ToggleButton:
                    // RightToLeftLayout, set to true in InitializeComponent, selects which of the
                    // two check-box icons is used.
                    imageKey = RightToLeftLayout ? ResourceLookup.ResourceStrings.GetString2(1569288) : ResourceLookup.ResourceStrings.GetString2(485668);
                    break;
                case ControlType.EnterData:
                case ControlType.EnterNumber:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(1569310);
                    break;
                case ControlType.EnterBySearch:
                case ControlType.EnterComboData:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(1569332);
                    break;
                case ControlType.EnterDate:
                case ControlType.EnterTime:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(1569346);
                    break;
                case ControlType.Image:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(196788);
                    break;
                case ControlType.Grid:
                case ControlType.XtrGrid:
                case ControlType.SpDetailsView:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(1569368);
                    break;
                case ControlType.Label:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(197004);
                    break;
                case ControlType.TextBox:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(195810);
                    break;
                case ControlType.Form:
                case ControlType.Group:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(90058);
                    break;
                case ControlType.Equation:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(12134);
                    break;
                case ControlType.FromFunction:
                case ControlType.StringFunction:
                    imageKey = ResourceLookup.ResourceStrings.GetString2(1569380);
                    break;
                default:
                    // A type with no icon returns null, and the node is never attached. A caller
                    // that passed that null on as MainCr would put its children at the root.
                    return null;
            }
            node.ImageKey = imageKey;
            node.SelectedImageKey = imageKey;

            // A null parent puts the node at the top level of the tree.
            if (MainCr != null)
                MainCr.Nodes.Add(node);
            else
                Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Loads the icon strip from the resources and names indices 0 to 12 with the keys that
        /// AddControl uses. Image 0 is the default for nodes without a key. Right-to-left layout is
        /// turned on, and tree lines are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ControlsTree));
            imageList = new ImageList(components);
            SuspendLayout();
            imageList.ImageStream = (ImageListStreamer)resources.GetObject(ResourceLookup.ResourceStrings.GetString2(664086));
            imageList.TransparentColor = Color.Transparent;
            imageList.Images.SetKeyName(0, ResourceLookup.ResourceStrings.GetString2(1569346));
            imageList.Images.SetKeyName(1, ResourceLookup.ResourceStrings.GetString2(1569310));
            imageList.Images.SetKeyName(2, ResourceLookup.ResourceStrings.GetString2(197004));
            imageList.Images.SetKeyName(3, ResourceLookup.ResourceStrings.GetString2(195810));
            imageList.Images.SetKeyName(4, ResourceLookup.ResourceStrings.GetString2(1569368));
            imageList.Images.SetKeyName(5, ResourceLookup.ResourceStrings.GetString2(90058));
            imageList.Images.SetKeyName(6, ResourceLookup.ResourceStrings.GetString2(1569332));
            imageList.Images.SetKeyName(7, ResourceLookup.ResourceStrings.GetString2(21268));
            imageList.Images.SetKeyName(8, ResourceLookup.ResourceStrings.GetString2(12134));
            imageList.Images.SetKeyName(9, ResourceLookup.ResourceStrings.GetString2(1569380));
            imageList.Images.SetKeyName(10, ResourceLookup.ResourceStrings.GetString2(196788));
            imageList.Images.SetKeyName(11, ResourceLookup.ResourceStrings.GetString2(485668));
            imageList.Images.SetKeyName(12, ResourceLookup.ResourceStrings.GetString2(1569288));
            ImageIndex = 0;
            ImageList = imageList;
            LineColor = Color.Gray;
            RightToLeftLayout = true;
            SelectedImageIndex = 0;
            ShowLines = false;
        }
    }
}
