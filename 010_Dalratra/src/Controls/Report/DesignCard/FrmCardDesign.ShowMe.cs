/*
 * Opens the card designer dialog for one of several kinds of owner: a ribbon form, a report, a
 * general form, or a plain list of value columns. Each entry point records the owner and the card
 * key, fills the control tree with the fields that can be placed on the card, and then runs the
 * same sequence: LoadCardControls, BuildTree, GetOtherControlToSelect, then ShowMeAsDialog.
 * BuildTree then adds a shared group of image and information items, plus values supplied by the
 * owner and by DatabaseVoids. IsOldForm and ownerForm are shared state read by the helper methods,
 * so each entry point sets them before filling the tree.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.Inherits;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using Dalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.Report.DesignCard { 
    public partial class FrmCardDesign : XtrForm
    {
        // Declarations not in the tree, named as the code uses them: the name of the form or report the card belongs to, and the card's script text.
        private string ownerFormName;
        private string cardScript;
        /// <summary>
        /// Extra values come from the owner form. A ribbon owner is used when IsOldForm is set,
        /// otherwise an XtrForm owner; any other owner gets a new empty list on every read.
        /// </summary>
        public System.Collections.Generic.List<ThreeStringsAndType> OtherValues
        {
            get
            {
                if (IsOldForm)
                {
                    return ((Dalratra.Controls.Forms.ObdavoRibbonForm)ownerForm).OtherValues;
                }
                else if (ownerForm is Dalratra.Controls.Forms.XtrForm)
                {
                    return ((Dalratra.Controls.Forms.XtrForm)ownerForm).OtherValues;
                }
                return new System.Collections.Generic.List<ThreeStringsAndType>();
            }
        }
        /// <summary>
        /// With a ribbon owner, the tree is filled from its obdavoPanel1 rather than from the form
        /// itself.
        /// </summary>
        private System.Windows.Forms.Control GetParentControl()
        {
            if (IsOldForm)
                return ((Dalratra.Controls.Forms.ObdavoRibbonForm)ownerForm).obdavoPanel1;
            else
                return ownerForm;
        }
        /// <summary>
        /// The owner's guide is cached in currentGuide. The constructor sets it to "", so the first
        /// call fetches it. A fetched value shorter than two characters is fetched again on the
        /// next call. When IsOldForm is false, the owner must be an XtrForm or the cast throws.
        /// </summary>
        private string GetCurrentGuide()
        {
            if (currentGuide.Length < 2)
            {
                if (IsOldForm)
                    currentGuide = ((Dalratra.Controls.Forms.ObdavoRibbonForm)ownerForm).CurrentGuide;
                else
                    currentGuide = ((Dalratra.Controls.Forms.XtrForm)ownerForm).CurrentGuide;
            }
            return currentGuide;
        }
        private void GetOtherControlToSelect()
        {
        }
        /// <summary>
        /// IsOldForm must be set before GetParentControl runs, because it decides whether the tree
        /// loads from the ribbon form's obdavoPanel1 or from the form itself.
        /// </summary>
        public void ShowMe(ObdavoRibbonForm Frm, Form Modl, string CardGuide, string RpName)
        {
            IsOldForm = true;
            Dalratra.Classes.Voids.PrepareForLanguage(this);
            ownerForm = Frm;
            ownerFormName = ownerForm.Name;
            // The card key is kept in printerName, and every entry point does the same.
            this.printerName = CardGuide;
            cardTree.LoadControls(GetParentControl());
            TitleTextBox.Text = RpName;
            LoadCardControls();
            BuildTree();
            GetOtherControlToSelect();
            ShowMeAsDialog();
        }


        /// <summary>
        /// A report owner does not load its whole control tree. The constants and more-options
        /// panels are added only when they hold child controls, and the report grid's Details is
        /// always added.
        /// </summary>
        public void ShowMeForXtr(Dalratra.Forms.Inherits.FinalReport Frm, Form Modl, string CardGuide, string RpName)
        {
            IsOldForm = false;
            Dalratra.Classes.Voids.PrepareForLanguage(this);
            ownerForm = Frm;
            ownerFormName = ownerForm.Name;
            this.printerName = CardGuide;
            if (Frm.TbConsts.Controls.Count>0)
                cardTree.AddControl(Frm.TbConsts);
            if (Frm.TbMoreOptions.Controls.Count > 0)
                cardTree.AddControl(Frm.TbMoreOptions);
            cardTree.AddControl(Frm.ReportGrid.Details);
            TitleTextBox.Text = RpName;
            LoadCardControls();
            BuildTree();
            GetOtherControlToSelect();
            ShowMeAsDialog();
        }
        /// <summary>
        /// Here IsOldForm is false, so the tree loads from the form itself, and RelatedForm is
        /// added when present. The canvas also receives the form's objects and the form.
        /// </summary>
        public void ShowMeForXtr(Dalratra.Controls.Forms.XtrForm Frm, Form Modl, string CardGuide, string RpName)
        {
            IsOldForm = false;
            Dalratra.Classes.Voids.PrepareForLanguage(this);
            ownerForm = Frm;
            ownerFormName = ownerForm.Name;
            this.printerName = CardGuide;
            cardTree.LoadControls(GetParentControl());
             if(Frm.RelatedForm!=null)
                cardTree.AddControl(Frm.RelatedForm);
            TitleTextBox.Text = RpName;
            cardCanvas.MyObjects = Frm.MyObjects;
            cardCanvas.MyForm = ownerForm;
            LoadCardControls();
            BuildTree();
            GetOtherControlToSelect();
            ShowMeAsDialog();
        }
        /// <summary>
        /// For a plain form, the form is loaded through LoadControls and then added again with
        /// AddControl.
        /// </summary>
        public void ShowMeForXtr(Form Frm, Form Modl, string CardGuide, string RpName)
        {
            IsOldForm = false;
            Dalratra.Classes.Voids.PrepareForLanguage(this);
            ownerForm = Frm;
            ownerFormName = ownerForm.Name;
            this.printerName = CardGuide;
            cardTree.LoadControls(GetParentControl());
            cardTree.AddControl(Frm);
            TitleTextBox.Text = RpName;
            cardCanvas.MyForm = ownerForm;
            LoadCardControls();
            BuildTree();
            GetOtherControlToSelect();
            ShowMeAsDialog();
        }
        private void BuildTree()
        {
            // Every fixed item sits under this group node. Items passed a key of "" take their
            // value from the tree, and the others use their own name as the value.
            TreeNode tn = cardTree.AddControl("imgs1", "", null, Translator.Term("imgs1"), ControlType.Group, null);
            cardTree.AddControl("Organization", "Organization", tn, Translator.Term("Organization_Logo"), ControlType.Informations, null);
            cardTree.AddControl("User", "User", tn, Translator.Term("UserImage"), ControlType.Informations, null);
            cardTree.AddControl("GroupUser", "GroupUser", tn, Translator.Term("GroupImage"), ControlType.Informations, null);
            cardTree.AddControl("BackgroundReportImage", "BackgroundReportImage", tn, Translator.Term("Back Report Image"), ControlType.Informations, null);
            cardTree.AddControl("BackgroundCardImage", "BackgroundCardImage", tn, Translator.Term("Back Card Image"), ControlType.Informations, null);
            cardTree.AddControl("url", "", tn, Translator.Term("url"), ControlType.Image, null);
            // Each owner value becomes a function-type item. Its key is the prefix from
            // XtraVoids.O with the loop index appended, and Value1 is translated for display.
            if (ownerForm != null)
            {
                for (int i = 0; i < OtherValues.Count; i++)
                {
                    cardTree.AddControl(string.Concat(Dalratra.Classes.XtraVoids.O(126186), i), OtherValues[i].Value2, tn, Translator.Term(OtherValues[i].Value1), ControlType.FromFunction, null, "", OtherValues[i].Number, OtherValues[i].Type);
                }
            }
            // Shared temporary print values follow. Each one's Number field is cast to choose its
            // ControlType.
            if (Dalratra.Classes.DatabaseVoids.TempPrintValues != null)
            {
                for (int i = 0; i < Dalratra.Classes.DatabaseVoids.TempPrintValues.Count; i++)
                {
                    cardTree.AddControl(string.Concat(Dalratra.Classes.XtraVoids.O(126186), i), Dalratra.Classes.DatabaseVoids.TempPrintValues[i].Value2, tn, Translator.Term(Dalratra.Classes.DatabaseVoids.TempPrintValues[i].Value1), (ControlType)Dalratra.Classes.DatabaseVoids.TempPrintValues[i].Number, null, "", Dalratra.Classes.DatabaseVoids.TempPrintValues[i].Number);
                }
            }
        }
        /// <summary>
        /// This overload never sets ownerForm. The tree is first filled from the value columns, and
        /// ownerFormName takes the report name.
        /// </summary>
        public void ShowMe(List<ValueCol> DtSource, string MainID, Dalratra.Controls.Forms.ObdavoForm Modl, string CardGuide, string RpName)
        {
            Dalratra.Classes.Voids.PrepareForLanguage(this);
            AddValueColumns(DtSource);
 
            this.printerName = CardGuide;
            this.DefaultCode = MainID;
            ownerFormName = RpName;
            // When the card key is longer than five characters, the title comes from the stored
            // object name. For example, a key of "" keeps RpName as the title. A null key throws
            // at Length.
            if (CardGuide.Length > 5)
                RpName = Dalratra.Classes.Functions.GetString("ObjID=" + CardGuide + "ObjInfo1Name2", Dalratra.Classes.DataAccessingType.GetNULL);
            TitleTextBox.Text = RpName;
            LoadCardControls();
            BuildTree();
            GetOtherControlToSelect();
            ShowMeAsDialog();
        }
        /// <summary>
        /// Each column's name serves as both key and value, and its translated ColText is the
        /// label. The parent is null unless a node is passed.
        /// </summary>
        private void AddValueColumns( List<ValueCol> c, TreeNode e = null)
        {

            string d = "";
            for (int i = 0; i < c.Count; i++)
            {
                
                d = Translator.Term(c[i].ColText);
                // Datetime, Number and Image columns carry their format, while Text columns do
                // not. Any other type adds nothing.
                switch (c[i].MyType)
                {
                    case ValueColType.Datetime:
                        cardTree.AddControl(c[i].ColName, c[i].ColName, e, d, ControlType.EnterDate, null, c[i].Fotmat);
                        break;
                    case ValueColType.Text:
                        cardTree.AddControl(c[i].ColName, c[i].ColName, e, d, ControlType.EnterData, null);
                        break;
                    case ValueColType.Number:
                        cardTree.AddControl(c[i].ColName, c[i].ColName, e, d, ControlType.EnterNumber, null, c[i].Fotmat);
                        break;
                    case ValueColType.Image:
                        cardTree.AddControl(c[i].ColName, c[i].ColName, e, d, ControlType.Image, null, c[i].Fotmat);
                        break;
                }
            }
        }
        public FrmCardDesign()
        {
            // The fields are set before InitializeComponent. The splitter and canvas wiring comes
            // after it, because those controls only exist once the designer code has run.
            components = null;
            IsOldForm = true;
            currentGuide = "";
            ownerFormName = "";
            DefaultCode = "";
            WidthPercentage = 100;
            HeightPercentage = 100;
            InSelect = false;
            printerName = "";
            cardTypeCache = "";
            paperSetup = default(XtrPaperSetup);
            printDocument = new System.Drawing.Printing.PrintDocument();
            cardScript = "";
            InitializeComponent();
            rightSplitter.MainCr = cardCanvas;
            exportButton.Visible = false;
            leftSplitter.MainCr = cardCanvas;
            // Both splitters collapse to the same cut width of 24.
            leftSplitter.CutWidth = rightSplitter.CutWidth = 24;
            cardCanvas.Resize += OnPanelResize;
        }
        private void ControlsTree1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // When the clicked node is not the tree's current selection, the selected node is laid
            // out instead. Either node must be a myTVNode or the cast throws.
            myTVNode MyNode = (myTVNode)e.Node;
            if (MyNode != cardTree.SelectedNode)
                MyNode = (myTVNode)cardTree.SelectedNode;
            if (e.Node != null)
                LayoutCardItem(MyNode);
        }

        
        /// <summary>
        /// This handler only acts in right-to-left layout. It keeps the canvas right-aligned inside
        /// Panel2, leaving 35 pixels when the vertical scrollbar shows and 10 otherwise. For
        /// example, with Panel2 at 800 and the canvas at 600, Left becomes 165 or 190.
        /// Left-to-right layout leaves the canvas where it is.
        /// </summary>
        private void OnPanelResize(object sender, EventArgs e)
        {
            if (this.RightToLeft == RightToLeft.Yes)
            {
                if (splitContainer.Panel2.VerticalScroll.Visible)
                    cardCanvas.Left = splitContainer.Panel2.Width - cardCanvas.Width - 35;
                else
                    cardCanvas.Left = splitContainer.Panel2.Width - cardCanvas.Width - 10;
            }

        }
    }
}
