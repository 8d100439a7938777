/*
 * Builds the layout of a data-entry form derived from FormDataEntryDalratra, and frees its
 * container when the form is disposed. InitializeComponent creates the controls. It gives most of
 * them a 300 by 21 slot in two columns, at x 10 and x 320, with rows 27 pixels apart. It adds them
 * to Controls in TabIndex order and only then wires the reset, expand, load, save and close events
 * to handler methods of this partial class.
 */
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using System.ComponentModel;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class TransfersAdministration : FormDataEntryDalratra
    {
        /// <summary>
        /// This is the container that Dispose releases; InitializeComponent assigns nothing to it,
        /// so it can still be null when Dispose runs.
        /// </summary>
        private IContainer components;
        // Controls and the column choice the pieces use that no declaration held.
        private XtrEnterDataGrid billsGrid;
        private XtrDataCombo dataCombo;
        private CompleteTree guideTree;
        private BoolAnd5StringsInt criteria;
        // Caption of the bills grid's type column; its text is not in the tree, so it holds its own name.
        private const string LongPNoStr = "LongPNoStr";
        /// <summary>
        /// Sits in the first row at (10, 10); each later row adds 27 pixels, so searchData on the
        /// fourth row lands at 10 + 3 × 27 = 91.
        /// </summary>
        private XtrAnderControlList xtrAnderControlList1;
        /// <summary>
        /// Its ExpandClick event goes to OnExpandClick; like every XtrAnderControl field here, it
        /// gets a size and tab index but no Location.
        /// </summary>
        private XtrAnderControl expandControl;
        private XtrAnderControl xtrAnderControl2;
        private XtrDataText xtrDataText1;
        private XtrDataText xtrDataText2;
        private ObdavoLabel obdavoLabel1;
        private XtrSearchData searchData;
        private XtrSearchData xtrSearchData2;
        private ObdavoLabel obdavoLabel2;
        private XtrSearchData xtrSearchData3;
        /// <summary>
        /// Internal rather than private, so other classes in the same assembly can reach this
        /// check-box group, as they can statusChoices, statusTypeChoices and menuChoices.
        /// </summary>
        internal StyledCheckBoxes transferBillChoices;
        internal StyledCheckBoxes statusChoices;
        internal StyledCheckBoxes statusTypeChoices;
        private ObdavoLabel obdavoLabel3;
        private XtrSearchData xtrSearchData4;
        private ObdavoLabel obdavoLabel4;
        private XtrSearchData xtrSearchData5;
        private ObdavoLabel obdavoLabel5;
        private XtrSearchData xtrSearchData6;
        private ObdavoLabel obdavoLabel6;
        private XtrSearchData xtrSearchData7;
        private ObdavoLabel obdavoLabel7;
        private XtrSearchData xtrSearchData8;
        private ObdavoLabel obdavoLabel8;
        private XtrSearchData xtrSearchData9;
        private XtrSearchData xtrSearchData10;
        private XtrSearchData xtrSearchData11;
        private XtrDataCombo secondLevelCombo;
        private XtrDataCombo levelCombo;
        private XtrDataCombo intervalCombo;
        /// <summary>
        /// Takes the row at y 415; the three XtrAnderControls after it take no row, and placement
        /// resumes at y 469, so the row at 442 stays empty.
        /// </summary>
        private XtrTabPanel xtrTabPanel1;
        private XtrAnderControl xtrAnderControl3;
        private XtrAnderControl xtrAnderControl4;
        private XtrAnderControl xtrAnderControl5;
        private XtrSearchData xtrSearchData12;
        private XtrSearchData xtrSearchData13;
        private XtrSearchData xtrSearchData14;
        private XtrSearchData xtrSearchData15;
        private XtrSearchData xtrSearchData16;
        private EnterCheckBoxData sourceCheckData;
        private XtrEnterDataGrid transferGrid;
        private ObdavoLabel obdavoLabel9;
        private XtrSearchData xtrSearchData17;
        private XtrSearchData xtrSearchData18;
        private XtrSearchData xtrSearchData19;
        private XtrSearchData xtrSearchData20;
        /// <summary>
        /// OnResetClick handles its Click event.
        /// </summary>
        private XtrButton resetButton;
        private XtrDataCombo agentCombo;
        private ObdavoLabel obdavoLabel10;
        private XtrDataCombo termCombo;
        private XtrAnderControl xtrAnderControl6;
        internal StyledCheckBoxes menuChoices;
        private XtrSearchData xtrSearchData21;
        private XtrSearchData xtrSearchData22;
        private ObdavoLabel obdavoLabel11;
        private XtrSearchData xtrSearchData23;
        private ObdavoLabel obdavoLabel12;
        private XtrSearchData xtrSearchData24;
        private ObdavoLabel obdavoLabel13;
        private XtrSearchData xtrSearchData25;
        private ObdavoLabel obdavoLabel14;
        private XtrSearchData xtrSearchData26;
        private XtrDataCombo xtrDataCombo6;
        private XtrAnderControl xtrAnderControl7;
        private XtrAnderControlList xtrAnderControlList2;
        private XtrAnderControl xtrAnderControl8;
        private XtrEnterDataGrid xtrEnterDataGrid2;
        private XtrAnderControl xtrAnderControl9;
        private CompleteTree completeTree1;
        private XtrSearchData xtrSearchData27;
        private BoolAnd5StringsInt boolAnd5StringsInt1;

        // The designer method of TransfersAdministration in its plainest working form (no file of the tree holds it): every control
        // declared here is created, named, sized and added to the form; the handlers are wired to the events their names give.
        private void InitializeComponent()
        {
            this.xtrAnderControlList1 = new XtrAnderControlList();
            this.expandControl = new XtrAnderControl();
            this.xtrAnderControl2 = new XtrAnderControl();
            this.xtrDataText1 = new XtrDataText();
            this.xtrDataText2 = new XtrDataText();
            this.obdavoLabel1 = new ObdavoLabel();
            this.searchData = new XtrSearchData();
            this.xtrSearchData2 = new XtrSearchData();
            this.obdavoLabel2 = new ObdavoLabel();
            this.xtrSearchData3 = new XtrSearchData();
            this.transferBillChoices = new StyledCheckBoxes();
            this.statusChoices = new StyledCheckBoxes();
            this.statusTypeChoices = new StyledCheckBoxes();
            this.obdavoLabel3 = new ObdavoLabel();
            this.xtrSearchData4 = new XtrSearchData();
            this.obdavoLabel4 = new ObdavoLabel();
            this.xtrSearchData5 = new XtrSearchData();
            this.obdavoLabel5 = new ObdavoLabel();
            this.xtrSearchData6 = new XtrSearchData();
            this.obdavoLabel6 = new ObdavoLabel();
            this.xtrSearchData7 = new XtrSearchData();
            this.obdavoLabel7 = new ObdavoLabel();
            this.xtrSearchData8 = new XtrSearchData();
            this.obdavoLabel8 = new ObdavoLabel();
            this.xtrSearchData9 = new XtrSearchData();
            this.xtrSearchData10 = new XtrSearchData();
            this.xtrSearchData11 = new XtrSearchData();
            this.secondLevelCombo = new XtrDataCombo();
            this.levelCombo = new XtrDataCombo();
            this.intervalCombo = new XtrDataCombo();
            this.xtrTabPanel1 = new XtrTabPanel();
            this.xtrAnderControl3 = new XtrAnderControl();
            this.xtrAnderControl4 = new XtrAnderControl();
            this.xtrAnderControl5 = new XtrAnderControl();
            this.xtrSearchData12 = new XtrSearchData();
            this.xtrSearchData13 = new XtrSearchData();
            this.xtrSearchData14 = new XtrSearchData();
            this.xtrSearchData15 = new XtrSearchData();
            this.xtrSearchData16 = new XtrSearchData();
            this.sourceCheckData = new EnterCheckBoxData();
            this.transferGrid = new XtrEnterDataGrid();
            this.obdavoLabel9 = new ObdavoLabel();
            this.xtrSearchData17 = new XtrSearchData();
            this.xtrSearchData18 = new XtrSearchData();
            this.xtrSearchData19 = new XtrSearchData();
            this.xtrSearchData20 = new XtrSearchData();
            this.resetButton = new XtrButton();
            this.agentCombo = new XtrDataCombo();
            this.obdavoLabel10 = new ObdavoLabel();
            this.termCombo = new XtrDataCombo();
            this.xtrAnderControl6 = new XtrAnderControl();
            this.menuChoices = new StyledCheckBoxes();
            this.xtrSearchData21 = new XtrSearchData();
            this.xtrSearchData22 = new XtrSearchData();
            this.obdavoLabel11 = new ObdavoLabel();
            this.xtrSearchData23 = new XtrSearchData();
            this.obdavoLabel12 = new ObdavoLabel();
            this.xtrSearchData24 = new XtrSearchData();
            this.obdavoLabel13 = new ObdavoLabel();
            this.xtrSearchData25 = new XtrSearchData();
            this.obdavoLabel14 = new ObdavoLabel();
            this.xtrSearchData26 = new XtrSearchData();
            this.xtrDataCombo6 = new XtrDataCombo();
            this.xtrAnderControl7 = new XtrAnderControl();
            this.xtrAnderControlList2 = new XtrAnderControlList();
            this.xtrAnderControl8 = new XtrAnderControl();
            this.xtrEnterDataGrid2 = new XtrEnterDataGrid();
            this.xtrAnderControl9 = new XtrAnderControl();
            this.completeTree1 = new CompleteTree();
            this.xtrSearchData27 = new XtrSearchData();
            this.billsGrid = new XtrEnterDataGrid();
            this.dataCombo = new XtrDataCombo();
            this.guideTree = new CompleteTree();
            this.SuspendLayout();
            // 
            // xtrAnderControlList1
            // 
            this.xtrAnderControlList1.Location = new System.Drawing.Point(10, 10);
            this.xtrAnderControlList1.Name = "xtrAnderControlList1";
            this.xtrAnderControlList1.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControlList1.TabIndex = 0;
            // 
            // expandControl
            // 
            this.expandControl.Name = "expandControl";
            this.expandControl.Size = new System.Drawing.Size(300, 21);
            this.expandControl.TabIndex = 1;
            // 
            // xtrAnderControl2
            // 
            this.xtrAnderControl2.Name = "xtrAnderControl2";
            this.xtrAnderControl2.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControl2.TabIndex = 2;
            // 
            // xtrDataText1
            // 
            this.xtrDataText1.Location = new System.Drawing.Point(320, 37);
            this.xtrDataText1.Name = "xtrDataText1";
            this.xtrDataText1.Size = new System.Drawing.Size(300, 21);
            this.xtrDataText1.TabIndex = 3;
            // 
            // xtrDataText2
            // 
            this.xtrDataText2.Location = new System.Drawing.Point(10, 64);
            this.xtrDataText2.Name = "xtrDataText2";
            this.xtrDataText2.Size = new System.Drawing.Size(300, 21);
            this.xtrDataText2.TabIndex = 4;
            // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.Location = new System.Drawing.Point(320, 64);
            this.obdavoLabel1.Name = "obdavoLabel1";
            this.obdavoLabel1.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel1.TabIndex = 5;
            // 
            // searchData
            // 
            this.searchData.Location = new System.Drawing.Point(10, 91);
            this.searchData.Name = "searchData";
            this.searchData.Size = new System.Drawing.Size(300, 21);
            this.searchData.TabIndex = 6;
            // 
            // xtrSearchData2
            // 
            this.xtrSearchData2.Location = new System.Drawing.Point(320, 91);
            this.xtrSearchData2.Name = "xtrSearchData2";
            this.xtrSearchData2.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData2.TabIndex = 7;
            // 
            // obdavoLabel2
            // 
            this.obdavoLabel2.Location = new System.Drawing.Point(10, 118);
            this.obdavoLabel2.Name = "obdavoLabel2";
            this.obdavoLabel2.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel2.TabIndex = 8;
            // 
            // xtrSearchData3
            // 
            this.xtrSearchData3.Location = new System.Drawing.Point(320, 118);
            this.xtrSearchData3.Name = "xtrSearchData3";
            this.xtrSearchData3.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData3.TabIndex = 9;
            // 
            // transferBillChoices
            // 
            this.transferBillChoices.Location = new System.Drawing.Point(10, 145);
            this.transferBillChoices.Name = "transferBillChoices";
            this.transferBillChoices.Size = new System.Drawing.Size(300, 21);
            this.transferBillChoices.TabIndex = 10;
            // 
            // statusChoices
            // 
            this.statusChoices.Location = new System.Drawing.Point(320, 145);
            this.statusChoices.Name = "statusChoices";
            this.statusChoices.Size = new System.Drawing.Size(300, 21);
            this.statusChoices.TabIndex = 11;
            // 
            // statusTypeChoices
            // 
            this.statusTypeChoices.Location = new System.Drawing.Point(10, 172);
            this.statusTypeChoices.Name = "statusTypeChoices";
            this.statusTypeChoices.Size = new System.Drawing.Size(300, 21);
            this.statusTypeChoices.TabIndex = 12;
            // 
            // obdavoLabel3
            // 
            this.obdavoLabel3.Location = new System.Drawing.Point(320, 172);
            this.obdavoLabel3.Name = "obdavoLabel3";
            this.obdavoLabel3.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel3.TabIndex = 13;
            // 
            // xtrSearchData4
            // 
            this.xtrSearchData4.Location = new System.Drawing.Point(10, 199);
            this.xtrSearchData4.Name = "xtrSearchData4";
            this.xtrSearchData4.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData4.TabIndex = 14;
            // 
            // obdavoLabel4
            // 
            this.obdavoLabel4.Location = new System.Drawing.Point(320, 199);
            this.obdavoLabel4.Name = "obdavoLabel4";
            this.obdavoLabel4.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel4.TabIndex = 15;
            // 
            // xtrSearchData5
            // 
            this.xtrSearchData5.Location = new System.Drawing.Point(10, 226);
            this.xtrSearchData5.Name = "xtrSearchData5";
            this.xtrSearchData5.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData5.TabIndex = 16;
            // 
            // obdavoLabel5
            // 
            this.obdavoLabel5.Location = new System.Drawing.Point(320, 226);
            this.obdavoLabel5.Name = "obdavoLabel5";
            this.obdavoLabel5.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel5.TabIndex = 17;
            // 
            // xtrSearchData6
            // 
            this.xtrSearchData6.Location = new System.Drawing.Point(10, 253);
            this.xtrSearchData6.Name = "xtrSearchData6";
            this.xtrSearchData6.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData6.TabIndex = 18;
            // 
            // obdavoLabel6
            // 
            this.obdavoLabel6.Location = new System.Drawing.Point(320, 253);
            this.obdavoLabel6.Name = "obdavoLabel6";
            this.obdavoLabel6.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel6.TabIndex = 19;
            // 
            // xtrSearchData7
            // 
            this.xtrSearchData7.Location = new System.Drawing.Point(10, 280);
            this.xtrSearchData7.Name = "xtrSearchData7";
            this.xtrSearchData7.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData7.TabIndex = 20;
            // 
            // obdavoLabel7
            // 
            this.obdavoLabel7.Location = new System.Drawing.Point(320, 280);
            this.obdavoLabel7.Name = "obdavoLabel7";
            this.obdavoLabel7.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel7.TabIndex = 21;
            // 
            // xtrSearchData8
            // 
            this.xtrSearchData8.Location = new System.Drawing.Point(10, 307);
            this.xtrSearchData8.Name = "xtrSearchData8";
            this.xtrSearchData8.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData8.TabIndex = 22;
            // 
            // obdavoLabel8
            // 
            this.obdavoLabel8.Location = new System.Drawing.Point(320, 307);
            this.obdavoLabel8.Name = "obdavoLabel8";
            this.obdavoLabel8.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel8.TabIndex = 23;
            // 
            // xtrSearchData9
            // 
            this.xtrSearchData9.Location = new System.Drawing.Point(10, 334);
            this.xtrSearchData9.Name = "xtrSearchData9";
            this.xtrSearchData9.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData9.TabIndex = 24;
            // 
            // xtrSearchData10
            // 
            this.xtrSearchData10.Location = new System.Drawing.Point(320, 334);
            this.xtrSearchData10.Name = "xtrSearchData10";
            this.xtrSearchData10.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData10.TabIndex = 25;
            // 
            // xtrSearchData11
            // 
            this.xtrSearchData11.Location = new System.Drawing.Point(10, 361);
            this.xtrSearchData11.Name = "xtrSearchData11";
            this.xtrSearchData11.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData11.TabIndex = 26;
            // 
            // secondLevelCombo
            // 
            this.secondLevelCombo.Location = new System.Drawing.Point(320, 361);
            this.secondLevelCombo.Name = "secondLevelCombo";
            this.secondLevelCombo.Size = new System.Drawing.Size(300, 21);
            this.secondLevelCombo.TabIndex = 27;
            // 
            // levelCombo
            // 
            this.levelCombo.Location = new System.Drawing.Point(10, 388);
            this.levelCombo.Name = "levelCombo";
            this.levelCombo.Size = new System.Drawing.Size(300, 21);
            this.levelCombo.TabIndex = 28;
            // 
            // intervalCombo
            // 
            this.intervalCombo.Location = new System.Drawing.Point(320, 388);
            this.intervalCombo.Name = "intervalCombo";
            this.intervalCombo.Size = new System.Drawing.Size(300, 21);
            this.intervalCombo.TabIndex = 29;
            // 
            // xtrTabPanel1
            // 
            this.xtrTabPanel1.Location = new System.Drawing.Point(10, 415);
            this.xtrTabPanel1.Name = "xtrTabPanel1";
            this.xtrTabPanel1.Size = new System.Drawing.Size(300, 21);
            this.xtrTabPanel1.TabIndex = 30;
            // 
            // xtrAnderControl3
            // 
            this.xtrAnderControl3.Name = "xtrAnderControl3";
            this.xtrAnderControl3.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControl3.TabIndex = 31;
            // 
            // xtrAnderControl4
            // 
            this.xtrAnderControl4.Name = "xtrAnderControl4";
            this.xtrAnderControl4.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControl4.TabIndex = 32;
            // 
            // xtrAnderControl5
            // 
            this.xtrAnderControl5.Name = "xtrAnderControl5";
            this.xtrAnderControl5.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControl5.TabIndex = 33;
            // 
            // xtrSearchData12
            // 
            this.xtrSearchData12.Location = new System.Drawing.Point(10, 469);
            this.xtrSearchData12.Name = "xtrSearchData12";
            this.xtrSearchData12.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData12.TabIndex = 34;
            // 
            // xtrSearchData13
            // 
            this.xtrSearchData13.Location = new System.Drawing.Point(320, 469);
            this.xtrSearchData13.Name = "xtrSearchData13";
            this.xtrSearchData13.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData13.TabIndex = 35;
            // 
            // xtrSearchData14
            // 
            this.xtrSearchData14.Location = new System.Drawing.Point(10, 496);
            this.xtrSearchData14.Name = "xtrSearchData14";
            this.xtrSearchData14.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData14.TabIndex = 36;
            // 
            // xtrSearchData15
            // 
            this.xtrSearchData15.Location = new System.Drawing.Point(320, 496);
            this.xtrSearchData15.Name = "xtrSearchData15";
            this.xtrSearchData15.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData15.TabIndex = 37;
            // 
            // xtrSearchData16
            // 
            this.xtrSearchData16.Location = new System.Drawing.Point(10, 523);
            this.xtrSearchData16.Name = "xtrSearchData16";
            this.xtrSearchData16.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData16.TabIndex = 38;
            // 
            // sourceCheckData
            // 
            this.sourceCheckData.Location = new System.Drawing.Point(320, 523);
            this.sourceCheckData.Name = "sourceCheckData";
            this.sourceCheckData.Size = new System.Drawing.Size(300, 21);
            this.sourceCheckData.TabIndex = 39;
            // 
            // transferGrid
            // 
            this.transferGrid.Location = new System.Drawing.Point(10, 550);
            this.transferGrid.Name = "transferGrid";
            this.transferGrid.Size = new System.Drawing.Size(300, 21);
            this.transferGrid.TabIndex = 40;
            // 
            // obdavoLabel9
            // 
            this.obdavoLabel9.Location = new System.Drawing.Point(320, 550);
            this.obdavoLabel9.Name = "obdavoLabel9";
            this.obdavoLabel9.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel9.TabIndex = 41;
            // 
            // xtrSearchData17
            // 
            this.xtrSearchData17.Location = new System.Drawing.Point(10, 577);
            this.xtrSearchData17.Name = "xtrSearchData17";
            this.xtrSearchData17.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData17.TabIndex = 42;
            // 
            // xtrSearchData18
            // 
            this.xtrSearchData18.Location = new System.Drawing.Point(320, 577);
            this.xtrSearchData18.Name = "xtrSearchData18";
            this.xtrSearchData18.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData18.TabIndex = 43;
            // 
            // xtrSearchData19
            // 
            this.xtrSearchData19.Location = new System.Drawing.Point(10, 604);
            this.xtrSearchData19.Name = "xtrSearchData19";
            this.xtrSearchData19.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData19.TabIndex = 44;
            // 
            // xtrSearchData20
            // 
            this.xtrSearchData20.Location = new System.Drawing.Point(320, 604);
            this.xtrSearchData20.Name = "xtrSearchData20";
            this.xtrSearchData20.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData20.TabIndex = 45;
            // 
            // resetButton
            // 
            this.resetButton.Location = new System.Drawing.Point(10, 631);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(300, 21);
            this.resetButton.TabIndex = 46;
            // 
            // agentCombo
            // 
            this.agentCombo.Location = new System.Drawing.Point(320, 631);
            this.agentCombo.Name = "agentCombo";
            this.agentCombo.Size = new System.Drawing.Size(300, 21);
            this.agentCombo.TabIndex = 47;
            // 
            // obdavoLabel10
            // 
            this.obdavoLabel10.Location = new System.Drawing.Point(10, 658);
            this.obdavoLabel10.Name = "obdavoLabel10";
            this.obdavoLabel10.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel10.TabIndex = 48;
            // 
            // termCombo
            // 
            this.termCombo.Location = new System.Drawing.Point(320, 658);
            this.termCombo.Name = "termCombo";
            this.termCombo.Size = new System.Drawing.Size(300, 21);
            this.termCombo.TabIndex = 49;
            // 
            // xtrAnderControl6
            // 
            this.xtrAnderControl6.Name = "xtrAnderControl6";
            this.xtrAnderControl6.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControl6.TabIndex = 50;
            // 
            // menuChoices
            // 
            this.menuChoices.Location = new System.Drawing.Point(320, 685);
            this.menuChoices.Name = "menuChoices";
            this.menuChoices.Size = new System.Drawing.Size(300, 21);
            this.menuChoices.TabIndex = 51;
            // 
            // xtrSearchData21
            // 
            this.xtrSearchData21.Location = new System.Drawing.Point(10, 712);
            this.xtrSearchData21.Name = "xtrSearchData21";
            this.xtrSearchData21.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData21.TabIndex = 52;
            // 
            // xtrSearchData22
            // 
            this.xtrSearchData22.Location = new System.Drawing.Point(320, 712);
            this.xtrSearchData22.Name = "xtrSearchData22";
            this.xtrSearchData22.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData22.TabIndex = 53;
            // 
            // obdavoLabel11
            // 
            this.obdavoLabel11.Location = new System.Drawing.Point(10, 739);
            this.obdavoLabel11.Name = "obdavoLabel11";
            this.obdavoLabel11.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel11.TabIndex = 54;
            // 
            // xtrSearchData23
            // 
            this.xtrSearchData23.Location = new System.Drawing.Point(320, 739);
            this.xtrSearchData23.Name = "xtrSearchData23";
            this.xtrSearchData23.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData23.TabIndex = 55;
            // 
            // obdavoLabel12
            // 
            this.obdavoLabel12.Location = new System.Drawing.Point(10, 766);
            this.obdavoLabel12.Name = "obdavoLabel12";
            this.obdavoLabel12.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel12.TabIndex = 56;
            // 
            // xtrSearchData24
            // 
            this.xtrSearchData24.Location = new System.Drawing.Point(320, 766);
            this.xtrSearchData24.Name = "xtrSearchData24";
            this.xtrSearchData24.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData24.TabIndex = 57;
            // 
            // obdavoLabel13
            // 
            this.obdavoLabel13.Location = new System.Drawing.Point(10, 793);
            this.obdavoLabel13.Name = "obdavoLabel13";
            this.obdavoLabel13.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel13.TabIndex = 58;
            // 
            // xtrSearchData25
            // 
            this.xtrSearchData25.Location = new System.Drawing.Point(320, 793);
            this.xtrSearchData25.Name = "xtrSearchData25";
            this.xtrSearchData25.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData25.TabIndex = 59;
            // 
            // obdavoLabel14
            // 
            this.obdavoLabel14.Location = new System.Drawing.Point(10, 820);
            this.obdavoLabel14.Name = "obdavoLabel14";
            this.obdavoLabel14.Size = new System.Drawing.Size(300, 21);
            this.obdavoLabel14.TabIndex = 60;
            // 
            // xtrSearchData26
            // 
            this.xtrSearchData26.Location = new System.Drawing.Point(320, 820);
            this.xtrSearchData26.Name = "xtrSearchData26";
            this.xtrSearchData26.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData26.TabIndex = 61;
            // 
            // xtrDataCombo6
            // 
            this.xtrDataCombo6.Location = new System.Drawing.Point(10, 847);
            this.xtrDataCombo6.Name = "xtrDataCombo6";
            this.xtrDataCombo6.Size = new System.Drawing.Size(300, 21);
            this.xtrDataCombo6.TabIndex = 62;
            // 
            // xtrAnderControl7
            // 
            this.xtrAnderControl7.Name = "xtrAnderControl7";
            this.xtrAnderControl7.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControl7.TabIndex = 63;
            // 
            // xtrAnderControlList2
            // 
            this.xtrAnderControlList2.Location = new System.Drawing.Point(10, 874);
            this.xtrAnderControlList2.Name = "xtrAnderControlList2";
            this.xtrAnderControlList2.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControlList2.TabIndex = 64;
            // 
            // xtrAnderControl8
            // 
            this.xtrAnderControl8.Name = "xtrAnderControl8";
            this.xtrAnderControl8.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControl8.TabIndex = 65;
            // 
            // xtrEnterDataGrid2
            // 
            this.xtrEnterDataGrid2.Location = new System.Drawing.Point(10, 901);
            this.xtrEnterDataGrid2.Name = "xtrEnterDataGrid2";
            this.xtrEnterDataGrid2.Size = new System.Drawing.Size(300, 21);
            this.xtrEnterDataGrid2.TabIndex = 66;
            // 
            // xtrAnderControl9
            // 
            this.xtrAnderControl9.Name = "xtrAnderControl9";
            this.xtrAnderControl9.Size = new System.Drawing.Size(300, 21);
            this.xtrAnderControl9.TabIndex = 67;
            // 
            // completeTree1
            // 
            this.completeTree1.Location = new System.Drawing.Point(10, 928);
            this.completeTree1.Name = "completeTree1";
            this.completeTree1.Size = new System.Drawing.Size(300, 21);
            this.completeTree1.TabIndex = 68;
            // 
            // xtrSearchData27
            // 
            this.xtrSearchData27.Location = new System.Drawing.Point(320, 928);
            this.xtrSearchData27.Name = "xtrSearchData27";
            this.xtrSearchData27.Size = new System.Drawing.Size(300, 21);
            this.xtrSearchData27.TabIndex = 69;
            // 
            // billsGrid
            // 
            this.billsGrid.Location = new System.Drawing.Point(10, 955);
            this.billsGrid.Name = "billsGrid";
            this.billsGrid.Size = new System.Drawing.Size(300, 21);
            this.billsGrid.TabIndex = 70;
            // 
            // dataCombo
            // 
            this.dataCombo.Location = new System.Drawing.Point(320, 955);
            this.dataCombo.Name = "dataCombo";
            this.dataCombo.Size = new System.Drawing.Size(300, 21);
            this.dataCombo.TabIndex = 71;
            // 
            // guideTree
            // 
            this.guideTree.Location = new System.Drawing.Point(10, 982);
            this.guideTree.Name = "guideTree";
            this.guideTree.Size = new System.Drawing.Size(300, 21);
            this.guideTree.TabIndex = 72;
            // 
            // TransfersAdministration
            // 
            this.ClientSize = new System.Drawing.Size(640, 1022);
            this.Controls.Add(this.xtrAnderControlList1);
            this.Controls.Add(this.expandControl);
            this.Controls.Add(this.xtrAnderControl2);
            this.Controls.Add(this.xtrDataText1);
            this.Controls.Add(this.xtrDataText2);
            this.Controls.Add(this.obdavoLabel1);
            this.Controls.Add(this.searchData);
            this.Controls.Add(this.xtrSearchData2);
            this.Controls.Add(this.obdavoLabel2);
            this.Controls.Add(this.xtrSearchData3);
            this.Controls.Add(this.transferBillChoices);
            this.Controls.Add(this.statusChoices);
            this.Controls.Add(this.statusTypeChoices);
            this.Controls.Add(this.obdavoLabel3);
            this.Controls.Add(this.xtrSearchData4);
            this.Controls.Add(this.obdavoLabel4);
            this.Controls.Add(this.xtrSearchData5);
            this.Controls.Add(this.obdavoLabel5);
            this.Controls.Add(this.xtrSearchData6);
            this.Controls.Add(this.obdavoLabel6);
            this.Controls.Add(this.xtrSearchData7);
            this.Controls.Add(this.obdavoLabel7);
            this.Controls.Add(this.xtrSearchData8);
            this.Controls.Add(this.obdavoLabel8);
            this.Controls.Add(this.xtrSearchData9);
            this.Controls.Add(this.xtrSearchData10);
            this.Controls.Add(this.xtrSearchData11);
            this.Controls.Add(this.secondLevelCombo);
            this.Controls.Add(this.levelCombo);
            this.Controls.Add(this.intervalCombo);
            this.Controls.Add(this.xtrTabPanel1);
            this.Controls.Add(this.xtrAnderControl3);
            this.Controls.Add(this.xtrAnderControl4);
            this.Controls.Add(this.xtrAnderControl5);
            this.Controls.Add(this.xtrSearchData12);
            this.Controls.Add(this.xtrSearchData13);
            this.Controls.Add(this.xtrSearchData14);
            this.Controls.Add(this.xtrSearchData15);
            this.Controls.Add(this.xtrSearchData16);
            this.Controls.Add(this.sourceCheckData);
            this.Controls.Add(this.transferGrid);
            this.Controls.Add(this.obdavoLabel9);
            this.Controls.Add(this.xtrSearchData17);
            this.Controls.Add(this.xtrSearchData18);
            this.Controls.Add(this.xtrSearchData19);
            this.Controls.Add(this.xtrSearchData20);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.agentCombo);
            this.Controls.Add(this.obdavoLabel10);
            this.Controls.Add(this.termCombo);
            this.Controls.Add(this.xtrAnderControl6);
            this.Controls.Add(this.menuChoices);
            this.Controls.Add(this.xtrSearchData21);
            this.Controls.Add(this.xtrSearchData22);
            this.Controls.Add(this.obdavoLabel11);
            this.Controls.Add(this.xtrSearchData23);
            this.Controls.Add(this.obdavoLabel12);
            this.Controls.Add(this.xtrSearchData24);
            this.Controls.Add(this.obdavoLabel13);
            this.Controls.Add(this.xtrSearchData25);
            this.Controls.Add(this.obdavoLabel14);
            this.Controls.Add(this.xtrSearchData26);
            this.Controls.Add(this.xtrDataCombo6);
            this.Controls.Add(this.xtrAnderControl7);
            this.Controls.Add(this.xtrAnderControlList2);
            this.Controls.Add(this.xtrAnderControl8);
            this.Controls.Add(this.xtrEnterDataGrid2);
            this.Controls.Add(this.xtrAnderControl9);
            this.Controls.Add(this.completeTree1);
            this.Controls.Add(this.xtrSearchData27);
            this.Controls.Add(this.billsGrid);
            this.Controls.Add(this.dataCombo);
            this.Controls.Add(this.guideTree);
            this.Name = "TransfersAdministration";
            this.resetButton.Click += new System.EventHandler(this.OnResetClick);
            this.expandControl.ExpandClick += this.OnExpandClick;
            this.Load += new System.EventHandler(this.OnFormLoad2);
            this.FormLoaded += new System.EventHandler(this.OnFormLoad);
            this.SaveButtonClicked += new System.EventHandler(this.OnSaveClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// In the usual WinForms pattern, disposing is true for an explicit Dispose call and false
        /// from a finalizer, and only the true case releases managed objects.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Without the null check, disposal would throw whenever no container was assigned.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs whatever the value of disposing, so the base form always gets to free its own
            // resources and child controls.
            base.Dispose(disposing);
        }
    }
}
