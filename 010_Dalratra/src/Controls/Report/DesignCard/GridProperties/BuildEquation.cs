/*
 * Runs a dialog for composing an equation over the controls of another form and hands the result
 * back to the caller. GetCalculate (ribbon forms) or GetCalculateForXtr (any other form) records
 * the target form and its kind, and PrepareControls fills the equation editor and the controls
 * tree from it. The input value is then loaded into the editor and the dialog is shown. Picking a
 * tree node fills the functions list by control and column type, and double-clicking a function
 * inserts a token into the editor. OK copies the editor text into calculation; Cancel leaves the
 * input value there.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;

using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ForProgram;
using TALNEVAN.EmployeeController;


namespace Dalratra.Controls.Report.DesignCard.GridProperties
    {
    /// <summary>
    /// Summary description for BuildEquation.
    /// </summary>
    public class BuildEquation : XtrForm 
        {
        /// <summary>
        /// Result returned to the caller; it starts as the input value and only BTOK_Click replaces
        /// it.
        /// </summary>
        private string calculation;
        /// <summary>
        /// PrepareControls casts this to ObdavoRibbonForm whenever isRibbonForm is true, so the two
        /// fields must be set together, as both GetCalculate methods do.
        /// </summary>
        private Form targetForm;
        private bool isRibbonForm;

    

        private System.ComponentModel.IContainer components;
        private ObdavoEquationRichText equationText;
        private ObdavoSplitContainer mainSplit;
        private ObdavoCancelButton BTCancel;
        public ObdavoOKButton BTOK;
        private ObdavoSplitContainer lowerSplit;
        private ControlsTree controlsTree;
        private ObdavoStyledList functionsList;
        private ColumnHeader functionColumn;
        private ImageList functionImages;

        public BuildEquation()
            {
            calculation="";
            isRibbonForm=true;
            components=null;
            InitializeComponent();

            // Applies the program's text direction and hooks the handler so the editor redraws
            // when the direction changes.
            Styles.SetRightToLeft(this,new EventHandler(BuildEquation_RightToLeftChanged));
   

            }


        private void BuildEquation_RightToLeftChanged(object c,EventArgs e)
            {
            equationText.RefreachData ();
            }


        /// <summary>
        /// targetForm must be assigned before PrepareControls reads it, and the editor is prepared
        /// before the input value is loaded into it.
        /// </summary>
        public string GetCalculate(string Vlu,ObdavoRibbonForm ForForm)
            {
            isRibbonForm=true;

            targetForm =ForForm ;
            PrepareControls ();
            calculation=Vlu;
            equationText.MyCalc =Vlu;
            ShowMeAsDialog ();
            return calculation;
            }
      
        /// <summary>
        /// Unlike GetCalculate, any non-empty result gets Constant.EquSign in front, even after
        /// Cancel, where calculation still holds Vlu. An empty result comes back unchanged.
        /// </summary>
        public string GetCalculateForXtr(string Vlu,Form ForForm)
            {
            isRibbonForm=false;            
            targetForm =ForForm ;
            PrepareControls ();
            calculation=Vlu;
            equationText.MyCalc =Vlu;
            ShowMeAsDialog ();
            if (EnCoding.Len(calculation)>0)
                calculation =Constant.EquSign+calculation;
            return calculation;
            }

        /// <summary>
        /// When Functions.NoText reports true for targetForm, nothing is loaded and neither handler
        /// is attached, so the tree and list stay inert.
        /// </summary>
        private void PrepareControls()
            {
            if(Functions.NoText (targetForm)  )
                return ;
            if(isRibbonForm==true)
                equationText.PrepareMe ((ObdavoRibbonForm)targetForm);
            else
                equationText.PrepareMeXtr (targetForm);
                
               

            functionsList.BackColor =ProgramProperties.StyleFormColor ;
            // For ribbon forms, only the controls inside obdavoPanel1 are listed, not the whole form.
            if(isRibbonForm==true)
                controlsTree.LoadControls (((ObdavoRibbonForm)targetForm).obdavoPanel1);
            else
                controlsTree.LoadControls (targetForm);

            // Handlers are attached here rather than in InitializeComponent, so selection and
            // double-click do nothing until a GetCalculate method has run this far.
            controlsTree.AfterSelect +=new TreeViewEventHandler(controlsTree_AfterSelect);
     
            functionsList.DoubleClick +=new EventHandler(functionsList_DoubleClick);

            }

        #region Method : functionsList_DoubleClick
        /// <summary>
        /// Builds a token from the selected tree node and the chosen function, then inserts it into
        /// the editor. The node's GeneratedName is the base. For any of the six grid function keys
        /// it becomes control name, UnderScore, GeneratedName, UnderScore, key. With a grid named
        /// G, node name Q and the SUM key, that gives G, UnderScore, Q, UnderScore, SUMGridEqu. Any
        /// other key keeps the bare GeneratedName.
        /// </summary>
        private void functionsList_DoubleClick(object c,EventArgs e)
            {

            string s = ((myTVNode) controlsTree.SelectedNode).GeneratedName;
            myTVNode  ButtTag =(myTVNode)controlsTree.SelectedNode ;
            if(functionsList.SelectedItems.Count >0)
                {
                string st1=functionsList.SelectedItems[0].Name ;
                // The single item added for number fields has an empty key, so its Name is empty
                // and it falls to the default case, giving a plain field reference.
                if(st1!=null)
                    {
                    switch (st1)
                        {
                        case Dalratra.Controls.ForProgram.Constant.SUMGridEqu :
                            s =ButtTag.RatedControl.Name +Constant.UnderScore +
                                s+Constant.UnderScore+Dalratra.Controls.ForProgram.Constant.SUMGridEqu ;
                            break;
                        case Dalratra.Controls.ForProgram.Constant.AvgGridEqu :
                            s =ButtTag.RatedControl.Name +Constant.UnderScore +
                                s+Constant.UnderScore+Dalratra.Controls.ForProgram.Constant.AvgGridEqu ;
                            break;
                        case Dalratra.Controls.ForProgram.Constant.RowNumGridEqu :
                            s =ButtTag.RatedControl.Name +Constant.UnderScore +
                                s+Constant.UnderScore+Dalratra.Controls.ForProgram.Constant.RowNumGridEqu;
                            break;
                        case Dalratra.Controls.ForProgram.Constant.MaxGridEqu :
                            s =ButtTag.RatedControl.Name +Constant.UnderScore +
                                s+Constant.UnderScore+Dalratra.Controls.ForProgram.Constant.MaxGridEqu ;
                            break;
                        case Dalratra.Controls.ForProgram.Constant.MinGridEqu :
                            s =ButtTag.RatedControl.Name +Constant.UnderScore +
                                s+Constant.UnderScore+Dalratra.Controls.ForProgram.Constant.MinGridEqu ;
                            break;
                        case Dalratra.Controls.ForProgram.Constant.CountNumGridEqu:
                            s =ButtTag.RatedControl.Name +Constant.UnderScore +
                                s+Constant.UnderScore+Dalratra.Controls.ForProgram.Constant.CountNumGridEqu;
                            break;
                        default :
                            break;
                        }
                    }
                }
            // The token is wrapped in Constant.CurrentChar on both sides. The editor receives both
            // this stored form and the display text that Functions.DisplayCalcStatement derives
            // from it.
            s =Constant.CurrentChar +s +Constant.CurrentChar;
            equationText.AddChar(s,Functions.DisplayCalcStatement(s ,targetForm));
            }
        #endregion 


      
     

        #region Method : FillFunctions
        /// <summary>
        /// Rebuilds the functions list for the control behind the selected node; for control types
        /// not matched here the list stays empty.
        /// </summary>
        private void FillFunctions (Control c)
            {
            functionsList.Items.Clear ();
            // Exact type comparison, so subclasses of these types do not match, unlike the is test
            // used for XtrEnterDataGrid.
            if(c.GetType()==typeof(EnterData.EnterNumberData ) ||
                c.GetType()==typeof(EnterData.NumberView ) )
                {
                functionsList.Items.Add("",Translator.Term(Constant.MyCurValue),0);
                }
            else if(c.GetType()==typeof(EnterData.EnterDataGrid)) 
                {
                // The grid column is found by the selected node's Text, and its Tag must hold a
                // ColInfo for this cast.
                EnterData.EnterDataGrid.ColInfo ci = (EnterData.EnterDataGrid.ColInfo)((EnterData.EnterDataGrid)c).
                    Cols[controlsTree.SelectedNode.Text].Tag;
                switch (ci.ColType)
                    {
                    case EnterData.EnterDataGrid.ColType.Text:
                    case EnterData.EnterDataGrid.ColType.BySearch:
                
                        functionsList.Items.Add(Constant.RowNumGridEqu,Translator.Term(Constant.RowNumGridEqu ),0);
                        functionsList.Items.Add(Constant.CountNumGridEqu,Translator.Term(Constant.CountNumGridEqu ),0);
                        break;

                    // Number and every unlisted column type get the five numeric aggregates.
                    case EnterData.EnterDataGrid.ColType.Number:
                    default:
                        functionsList.Items.Add(Constant.SUMGridEqu,Translator.Term(Constant.SUMGridEqu ),0);
                        functionsList.Items.Add(Constant.AvgGridEqu,Translator.Term(Constant.AvgGridEqu ),0);
                        functionsList.Items.Add(Constant.MaxGridEqu,Translator.Term(Constant.MaxGridEqu ),0);
                        functionsList.Items.Add(Constant.MinGridEqu ,Translator.Term(Constant.MinGridEqu ),0);
                        functionsList.Items.Add (Constant.CountNumGridEqu,Translator.Term(Constant.CountNumGridEqu ),0);
                        break;
                    }
                }
            else if(c  is Controls.EnterDataXtra.XtrEnterDataGrid) 
                {
                // Same column lookup as above, but the Tag must hold XtrColInformations.
                XtrColInformations ci = (XtrColInformations)
                    ((Controls.EnterDataXtra.XtrEnterDataGrid)c).Cols[
                    controlsTree.SelectedNode.Text].Tag;
                switch (ci.ColType)
                    {
                    case XtrColType.NumberView:
                    case XtrColType.Formula:
                    case XtrColType.Number:
                        functionsList.Items.Add(Constant.SUMGridEqu,Translator.Term(Constant.SUMGridEqu ),0);
                        functionsList.Items.Add(Constant.AvgGridEqu,Translator.Term(Constant.AvgGridEqu ),0);
                        functionsList.Items.Add(Constant.MaxGridEqu,Translator.Term(Constant.MaxGridEqu ),0);
                        functionsList.Items.Add(Constant.MinGridEqu ,Translator.Term(Constant.MinGridEqu ),0);
                        functionsList.Items.Add (Constant.CountNumGridEqu,Translator.Term(Constant.CountNumGridEqu ),0);
                        break;
                    }
                // Row number and count are added for every column type once the switch is done,
                // whatever it added.
                functionsList.Items.Add(Constant.RowNumGridEqu ,Translator.Term(Constant.RowNumGridEqu ),0);
                functionsList.Items.Add (Constant.CountNumGridEqu,Translator.Term(Constant.CountNumGridEqu ),0);
                }
            }
        #endregion 

        #region Method : controlsTree_AfterSelect
        /// <summary>
        /// Each tree selection replaces the function list with the functions for the newly selected
        /// node's control.
        /// </summary>
        private void controlsTree_AfterSelect(object c,TreeViewEventArgs e)
            {
            FillFunctions(((myTVNode) e.Node).RatedControl );
            }
        #endregion 

        /// <summary>
        /// Only this path copies the editor text into calculation; closing any other way keeps the
        /// value passed in.
        /// </summary>
        private void BTOK_Click(object c,EventArgs e)
            {
            calculation=equationText.MyCalc ;
            Close();
            }

        private void BTCancel_Click(object c,EventArgs e)
            {
            Close();
            }

        /// <summary>
        /// components owns functionImages, which was created with it, so disposing the container
        /// releases the image list as well.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuildEquation));
            this.equationText = new ObdavoEquationRichText();
            this.mainSplit = new ObdavoSplitContainer();
            this.lowerSplit = new ObdavoSplitContainer();
            this.controlsTree = new ControlsTree();
            this.functionsList = new ObdavoStyledList();
            this.functionColumn = new ColumnHeader();
            this.functionImages = new ImageList(this.components);
            this.BTCancel = new ObdavoCancelButton();
            this.BTOK = new ObdavoOKButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.mainSplit.Panel1.SuspendLayout();
            this.mainSplit.Panel2.SuspendLayout();
            this.mainSplit.SuspendLayout();
            this.lowerSplit.Panel1.SuspendLayout();
            this.lowerSplit.Panel2.SuspendLayout();
            this.lowerSplit.SuspendLayout();
            this.SuspendLayout();
            // 
            // equationText
            // 
            this.equationText.Dock = DockStyle.Fill;
            this.equationText.Location = new Point(0, 0);
            this.equationText.MyCalc = "";
            this.equationText.Name = "Hy8D06vBryw";
            this.equationText.SelectedItem = -1;
            this.equationText.Size = new Size(584, 88);
            this.equationText.TabIndex = 0;
            this.equationText.Text = "";
            // 
            // mainSplit
            // 
            this.mainSplit.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right;
            this.mainSplit.BackColor = Color.Transparent;
            this.mainSplit.Location = new Point(0, 0);
            this.mainSplit.Name = "CeGD0IBec4l";
            this.mainSplit.Orientation = Orientation.Horizontal;
            // 
            // mainSplit.Panel1
            // 
            this.mainSplit.Panel1.Controls.Add(this.equationText);
            this.mainSplit.Panel1Word = "";
            // 
            // mainSplit.Panel2
            // 
            this.mainSplit.Panel2.Controls.Add(this.lowerSplit);
            this.mainSplit.Panel2Word = "";
            this.mainSplit.Size = new Size(584, 311);
            this.mainSplit.SplitterDistance = 88;
            this.mainSplit.TabIndex = 1;
            // 
            // lowerSplit
            // 
            this.lowerSplit.BackColor = Color.Transparent;
            this.lowerSplit.Dock = DockStyle.Fill;
            this.lowerSplit.Location = new Point(0, 0);
            this.lowerSplit.Name = "Nt0D0aTny9C";
            // 
            // lowerSplit.Panel1
            // 
            this.lowerSplit.Panel1.Controls.Add(this.controlsTree);
            this.lowerSplit.Panel1Word = "";
            // 
            // lowerSplit.Panel2
            // 
            this.lowerSplit.Panel2.Controls.Add(this.functionsList);
            this.lowerSplit.Panel2Word = "";
            this.lowerSplit.Size = new Size(584, 219);
            this.lowerSplit.SplitterDistance = 194;
            this.lowerSplit.TabIndex = 0;
            // 
            // controlsTree
            // 
            this.controlsTree.AllControls = false;
            this.controlsTree.BorderStyle = BorderStyle.FixedSingle;
            this.controlsTree.Dock = DockStyle.Fill;
            this.controlsTree.ImageIndex = 0;
            this.controlsTree.Location = new Point(0, 0);
            this.controlsTree.Name = "gxID0YeLXuE";
            this.controlsTree.RightToLeftLayout = true;
            this.controlsTree.SelectedImageIndex = 0;
            this.controlsTree.Size = new Size(194, 219);
            this.controlsTree.TabIndex = 1;
            // 
            // functionsList
            // 
            this.functionsList.BorderStyle = BorderStyle.FixedSingle;
            this.functionsList.Columns.AddRange(new ColumnHeader[]{
                                                                    this.functionColumn});
            this.functionsList.Dock = DockStyle.Fill;
            this.functionsList.HeaderStyle = ColumnHeaderStyle.None;
            this.functionsList.Location = new Point(0, 0);
            this.functionsList.MultiSelect = false;
            this.functionsList.Name = "laeD0Ju3GjK";
            this.functionsList.RightToLeftLayout = true;
            this.functionsList.Size = new Size(386, 219);
            this.functionsList.SmallImageList = this.functionImages;
            this.functionsList.TabIndex = 0;
            this.functionsList.UseCompatibleStateImageBehavior = false;
            this.functionsList.View = View.Details;
            // 
            // functionColumn
            // 
            this.functionColumn.Width = 361;
            // 
            // functionImages
            // 
            this.functionImages.ImageStream = ((ImageListStreamer)(resources.GetObject("TmOD00UklOc.ImageStream")));
            this.functionImages.TransparentColor = Color.Transparent;
            this.functionImages.Images.SetKeyName(0, "");
            // 
            // BTCancel
            // 
            this.BTCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.BTCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BTCancel.DialogResult = DialogResult.Cancel;
            this.BTCancel.Id = "BuildEquation.Cancel";
            this.BTCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.BTCancel.Location = new Point(341, 317);
            this.BTCancel.MyCommand = "";
            this.BTCancel.Name = "BTCancel";
            this.BTCancel.Size = new Size(112, 36);
            this.BTCancel.StartLocation = new Point(0, 0);
            this.BTCancel.TabIndex = 15;
            this.BTCancel.Text = "Cancel";
            this.BTCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BTCancel.Word = "Cancel";
            this.BTCancel.Click += new EventHandler(this.BTCancel_Click);
            // 
            // BTOK
            // 
            this.BTOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.BTOK.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BTOK.Id = "BuildEquation.Ok";
            this.BTOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.BTOK.Location = new Point(466, 317);
            this.BTOK.MyCommand = "";
            this.BTOK.Name = "BTOK";
            this.BTOK.Size = new Size(112, 36);
            this.BTOK.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[]{
                                                            new Elegant.Ui.ControlImage("OK", ((Image)(resources.GetObject("BTOK.Images"))))});
            this.BTOK.StartLocation = new Point(0, 0);
            this.BTOK.TabIndex = 14;
            this.BTOK.Text = "Ok";
            this.BTOK.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.BTOK.Word = "Ok";
            this.BTOK.Click +=new EventHandler(BTOK_Click);
            // 
            // BuildEquation
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.ClientSize = new Size(584, 359);
            this.Controls.AddRange(new Control[]{
                                                    this.BTCancel,
                                                    this.BTOK,
                                                    this.mainSplit});
            this.Name = "frmBuildEquationCalculate";
            this.Text = "Equation";
            this.Word = "Equation";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.mainSplit.Panel1.ResumeLayout(false);
            this.mainSplit.Panel2.ResumeLayout(false);
            this.mainSplit.ResumeLayout(false);
            this.lowerSplit.Panel1.ResumeLayout(false);
            this.lowerSplit.Panel2.ResumeLayout(false);
            this.lowerSplit.ResumeLayout(false);
            this.ResumeLayout(false);

            }
        #endregion

        }
    }
namespace Dalratra.Controls.Report.DesignCard.GridProperties
{
    // Missing class (declared nowhere), written from BuildEquation's constructor: the window takes the program's direction,
    // and the handler runs when that direction changes. It stands here because ProgramProperties is not built yet.
    static class Styles
    {
        /// <summary>
        /// The handler is hooked before the assignment, so if ProgramProperties.RightToLeft differs
        /// from the control's current value it runs straight away.
        /// </summary>
        public static void SetRightToLeft(System.Windows.Forms.Control Cr, System.EventHandler Changed)
        {
            Cr.RightToLeftChanged += Changed;
            Cr.RightToLeft = Dalratra.Classes.ProgramProperties.RightToLeft;
        }
    }
}
