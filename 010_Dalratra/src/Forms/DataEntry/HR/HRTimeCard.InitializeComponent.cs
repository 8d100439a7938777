// HRTimeCard: its designer part, which no file holds (the base's InitializeComponent is private), in its plainest working
// form: the fields of HRTimeCard.cs created, named and added (toggles and separators in the navigation bar, each group
// box with the controls declared after it, the group boxes at one place with the first shown), and the handlers wired
// by the control and event their names give (pr_REALCODE_CheckedChanged reads checkBox3, its designer name's box; the
// two rule-check handlers after a record is inserted and updated, as their comment pairs them).
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class HRTimeCard
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataText1 = new XtrDataText();
            this.dataText2 = new XtrDataText();
            this.cardTypeCombo = new XtrDataCombo();
            this.navigationBar = new ObdavoNavigationBar();
            this.groupsToggleButton = new ObdavoToggleButton();
            this.separator1 = new Elegant.Ui.Separator();
            this.toggleButton2 = new ObdavoToggleButton();
            this.separator2 = new Elegant.Ui.Separator();
            this.groupBox1 = new ObdavoGroupBox();
            this.groupBox2 = new ObdavoGroupBox();
            this.fromTime = new XtrDataTime();
            this.cellStyle1 = new iGCellStyle(true);
            this.colHdrStyle1 = new iGColHdrStyle(true);
            this.cellStyle2 = new iGCellStyle(true);
            this.toTime = new XtrDataTime();
            this.groupToggleButton = new ObdavoToggleButton();
            this.separator3 = new Elegant.Ui.Separator();
            this.firstGroupBox = new ObdavoGroupBox();
            this.grid1 = new XtrEnterDataGrid();
            this.label1 = new ObdavoLabel();
            this.label2 = new ObdavoLabel();
            this.grid3 = new XtrEnterDataGrid();
            this.label3 = new ObdavoLabel();
            this.grid2 = new XtrEnterDataGrid();
            this.countNumeric = new XtrDataNumeric();
            this.label4 = new ObdavoLabel();
            this.label5 = new ObdavoLabel();
            this.eventsGrid = new XtrEnterDataGrid();
            this.groupBox3 = new ObdavoGroupBox();
            this.splitContainer1 = new ObdavoSplitContainer();
            this.splitContainer2 = new ObdavoSplitContainer();
            this.splitContainer3 = new ObdavoSplitContainer();
            this.groupBox4 = new ObdavoGroupBox();
            this.splitContainer4 = new ObdavoSplitContainer();
            this.grid5 = new XtrEnterDataGrid();
            this.label6 = new ObdavoLabel();
            this.grid6 = new XtrEnterDataGrid();
            this.label7 = new ObdavoLabel();
            this.calculationCombo = new XtrDataCombo();
            this.checkBox1 = new EnterCheckBoxData();
            this.splitContainer5 = new ObdavoSplitContainer();
            this.grid4 = new XtrEnterDataGrid();
            this.label8 = new ObdavoLabel();
            this.grid7 = new XtrEnterDataGrid();
            this.label9 = new ObdavoLabel();
            this.checkBox2 = new EnterCheckBoxData();
            this.secondGroupBox = new ObdavoGroupBox();
            this.splitContainer6 = new ObdavoSplitContainer();
            this.splitContainer7 = new ObdavoSplitContainer();
            this.grid8 = new XtrEnterDataGrid();
            this.label10 = new ObdavoLabel();
            this.grid9 = new XtrEnterDataGrid();
            this.label11 = new ObdavoLabel();
            this.splitContainer8 = new ObdavoSplitContainer();
            this.grid10 = new XtrEnterDataGrid();
            this.label12 = new ObdavoLabel();
            this.splitContainer9 = new ObdavoSplitContainer();
            this.grid11 = new XtrEnterDataGrid();
            this.label13 = new ObdavoLabel();
            this.grid12 = new XtrEnterDataGrid();
            this.label14 = new ObdavoLabel();
            this.checkBox3 = new EnterCheckBoxData();
            this.checkBox4 = new EnterCheckBoxData();
            this.checkBox5 = new EnterCheckBoxData();
            this.SuspendLayout();
            // 
            // groupsToggleButton
            // 
            this.groupsToggleButton.Location = new System.Drawing.Point(2, 2);
            this.groupsToggleButton.Name = "groupsToggleButton";
            this.groupsToggleButton.Size = new System.Drawing.Size(111, 28);
            this.groupsToggleButton.TabIndex = 0;
            this.groupsToggleButton.Text = "groupsToggleButton";
            // 
            // separator1
            // 
            this.separator1.Location = new System.Drawing.Point(2, 32);
            this.separator1.Name = "separator1";
            this.separator1.Size = new System.Drawing.Size(111, 5);
            this.separator1.TabIndex = 1;
            // 
            // toggleButton2
            // 
            this.toggleButton2.Location = new System.Drawing.Point(2, 39);
            this.toggleButton2.Name = "toggleButton2";
            this.toggleButton2.Size = new System.Drawing.Size(111, 28);
            this.toggleButton2.TabIndex = 2;
            this.toggleButton2.Text = "toggleButton2";
            // 
            // separator2
            // 
            this.separator2.Location = new System.Drawing.Point(2, 69);
            this.separator2.Name = "separator2";
            this.separator2.Size = new System.Drawing.Size(111, 5);
            this.separator2.TabIndex = 3;
            // 
            // groupToggleButton
            // 
            this.groupToggleButton.Location = new System.Drawing.Point(2, 76);
            this.groupToggleButton.Name = "groupToggleButton";
            this.groupToggleButton.Size = new System.Drawing.Size(111, 28);
            this.groupToggleButton.TabIndex = 4;
            this.groupToggleButton.Text = "groupToggleButton";
            // 
            // separator3
            // 
            this.separator3.Location = new System.Drawing.Point(2, 106);
            this.separator3.Name = "separator3";
            this.separator3.Size = new System.Drawing.Size(111, 5);
            this.separator3.TabIndex = 5;
            // 
            // navigationBar
            // 
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.groupsToggleButton);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator1);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.toggleButton2);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator2);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.groupToggleButton);
            ((System.Windows.Forms.Control)this.navigationBar).Controls.Add(this.separator3);
            this.navigationBar.Location = new System.Drawing.Point(13, 80);
            this.navigationBar.Name = "navigationBar";
            this.navigationBar.Size = new System.Drawing.Size(115, 117);
            this.navigationBar.TabIndex = 6;
            this.navigationBar.Text = "navigationBar";
            // 
            // dataText1
            // 
            this.dataText1.Location = new System.Drawing.Point(10, 20);
            this.dataText1.Name = "dataText1";
            this.dataText1.Size = new System.Drawing.Size(300, 21);
            this.dataText1.TabIndex = 7;
            // 
            // dataText2
            // 
            this.dataText2.Location = new System.Drawing.Point(10, 47);
            this.dataText2.Name = "dataText2";
            this.dataText2.Size = new System.Drawing.Size(300, 21);
            this.dataText2.TabIndex = 8;
            // 
            // cardTypeCombo
            // 
            this.cardTypeCombo.Location = new System.Drawing.Point(10, 74);
            this.cardTypeCombo.Name = "cardTypeCombo";
            this.cardTypeCombo.Size = new System.Drawing.Size(300, 21);
            this.cardTypeCombo.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(132, 64);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(640, 100);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.Text = "groupBox1";
            this.groupBox1.Visible = true;
            // 
            // fromTime
            // 
            this.fromTime.Location = new System.Drawing.Point(10, 20);
            this.fromTime.Name = "fromTime";
            this.fromTime.Size = new System.Drawing.Size(300, 21);
            this.fromTime.TabIndex = 11;
            // 
            // toTime
            // 
            this.toTime.Location = new System.Drawing.Point(10, 47);
            this.toTime.Name = "toTime";
            this.toTime.Size = new System.Drawing.Size(300, 21);
            this.toTime.TabIndex = 12;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fromTime);
            this.groupBox2.Controls.Add(this.toTime);
            this.groupBox2.Location = new System.Drawing.Point(132, 64);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(640, 100);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.Text = "groupBox2";
            this.groupBox2.Visible = false;
            // 
            // grid1
            // 
            this.grid1.Location = new System.Drawing.Point(10, 20);
            this.grid1.Name = "grid1";
            this.grid1.Size = new System.Drawing.Size(600, 180);
            this.grid1.TabIndex = 14;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 23);
            this.label1.TabIndex = 15;
            this.label1.Text = "label1";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 235);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(200, 23);
            this.label2.TabIndex = 16;
            this.label2.Text = "label2";
            // 
            // grid3
            // 
            this.grid3.Location = new System.Drawing.Point(10, 264);
            this.grid3.Name = "grid3";
            this.grid3.Size = new System.Drawing.Size(600, 180);
            this.grid3.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 450);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 23);
            this.label3.TabIndex = 18;
            this.label3.Text = "label3";
            // 
            // grid2
            // 
            this.grid2.Location = new System.Drawing.Point(10, 479);
            this.grid2.Name = "grid2";
            this.grid2.Size = new System.Drawing.Size(600, 180);
            this.grid2.TabIndex = 19;
            // 
            // countNumeric
            // 
            this.countNumeric.Location = new System.Drawing.Point(10, 665);
            this.countNumeric.Name = "countNumeric";
            this.countNumeric.Size = new System.Drawing.Size(300, 21);
            this.countNumeric.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 692);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(200, 23);
            this.label4.TabIndex = 21;
            this.label4.Text = "label4";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 721);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 23);
            this.label5.TabIndex = 22;
            this.label5.Text = "label5";
            // 
            // eventsGrid
            // 
            this.eventsGrid.Location = new System.Drawing.Point(10, 750);
            this.eventsGrid.Name = "eventsGrid";
            this.eventsGrid.Size = new System.Drawing.Size(600, 180);
            this.eventsGrid.TabIndex = 23;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Location = new System.Drawing.Point(10, 20);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(300, 21);
            this.splitContainer1.TabIndex = 24;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Location = new System.Drawing.Point(10, 47);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(300, 21);
            this.splitContainer2.TabIndex = 25;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Location = new System.Drawing.Point(10, 74);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Size = new System.Drawing.Size(300, 21);
            this.splitContainer3.TabIndex = 26;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.splitContainer1);
            this.groupBox3.Controls.Add(this.splitContainer2);
            this.groupBox3.Controls.Add(this.splitContainer3);
            this.groupBox3.Location = new System.Drawing.Point(10, 936);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(620, 111);
            this.groupBox3.TabIndex = 27;
            this.groupBox3.Text = "groupBox3";
            this.groupBox3.Visible = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Location = new System.Drawing.Point(10, 20);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Size = new System.Drawing.Size(300, 21);
            this.splitContainer4.TabIndex = 28;
            // 
            // grid5
            // 
            this.grid5.Location = new System.Drawing.Point(10, 47);
            this.grid5.Name = "grid5";
            this.grid5.Size = new System.Drawing.Size(600, 180);
            this.grid5.TabIndex = 29;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 233);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 23);
            this.label6.TabIndex = 30;
            this.label6.Text = "label6";
            // 
            // grid6
            // 
            this.grid6.Location = new System.Drawing.Point(10, 262);
            this.grid6.Name = "grid6";
            this.grid6.Size = new System.Drawing.Size(600, 180);
            this.grid6.TabIndex = 31;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 448);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 23);
            this.label7.TabIndex = 32;
            this.label7.Text = "label7";
            // 
            // calculationCombo
            // 
            this.calculationCombo.Location = new System.Drawing.Point(10, 477);
            this.calculationCombo.Name = "calculationCombo";
            this.calculationCombo.Size = new System.Drawing.Size(300, 21);
            this.calculationCombo.TabIndex = 33;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(10, 504);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(200, 23);
            this.checkBox1.TabIndex = 34;
            this.checkBox1.Text = "checkBox1";
            // 
            // splitContainer5
            // 
            this.splitContainer5.Location = new System.Drawing.Point(10, 533);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Size = new System.Drawing.Size(300, 21);
            this.splitContainer5.TabIndex = 35;
            // 
            // grid4
            // 
            this.grid4.Location = new System.Drawing.Point(10, 560);
            this.grid4.Name = "grid4";
            this.grid4.Size = new System.Drawing.Size(600, 180);
            this.grid4.TabIndex = 36;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(10, 746);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(200, 23);
            this.label8.TabIndex = 37;
            this.label8.Text = "label8";
            // 
            // grid7
            // 
            this.grid7.Location = new System.Drawing.Point(10, 775);
            this.grid7.Name = "grid7";
            this.grid7.Size = new System.Drawing.Size(600, 180);
            this.grid7.TabIndex = 38;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 961);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(200, 23);
            this.label9.TabIndex = 39;
            this.label9.Text = "label9";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(10, 990);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(200, 23);
            this.checkBox2.TabIndex = 40;
            this.checkBox2.Text = "checkBox2";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.splitContainer4);
            this.groupBox4.Controls.Add(this.grid5);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.grid6);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.calculationCombo);
            this.groupBox4.Controls.Add(this.checkBox1);
            this.groupBox4.Controls.Add(this.splitContainer5);
            this.groupBox4.Controls.Add(this.grid4);
            this.groupBox4.Controls.Add(this.label8);
            this.groupBox4.Controls.Add(this.grid7);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.checkBox2);
            this.groupBox4.Location = new System.Drawing.Point(10, 1053);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(620, 1029);
            this.groupBox4.TabIndex = 41;
            this.groupBox4.Text = "groupBox4";
            this.groupBox4.Visible = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.Location = new System.Drawing.Point(10, 20);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Size = new System.Drawing.Size(300, 21);
            this.splitContainer6.TabIndex = 42;
            // 
            // splitContainer7
            // 
            this.splitContainer7.Location = new System.Drawing.Point(10, 47);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Size = new System.Drawing.Size(300, 21);
            this.splitContainer7.TabIndex = 43;
            // 
            // grid8
            // 
            this.grid8.Location = new System.Drawing.Point(10, 74);
            this.grid8.Name = "grid8";
            this.grid8.Size = new System.Drawing.Size(600, 180);
            this.grid8.TabIndex = 44;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 260);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(200, 23);
            this.label10.TabIndex = 45;
            this.label10.Text = "label10";
            // 
            // grid9
            // 
            this.grid9.Location = new System.Drawing.Point(10, 289);
            this.grid9.Name = "grid9";
            this.grid9.Size = new System.Drawing.Size(600, 180);
            this.grid9.TabIndex = 46;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 475);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(200, 23);
            this.label11.TabIndex = 47;
            this.label11.Text = "label11";
            // 
            // splitContainer8
            // 
            this.splitContainer8.Location = new System.Drawing.Point(10, 504);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Size = new System.Drawing.Size(300, 21);
            this.splitContainer8.TabIndex = 48;
            // 
            // grid10
            // 
            this.grid10.Location = new System.Drawing.Point(10, 531);
            this.grid10.Name = "grid10";
            this.grid10.Size = new System.Drawing.Size(600, 180);
            this.grid10.TabIndex = 49;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 717);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(200, 23);
            this.label12.TabIndex = 50;
            this.label12.Text = "label12";
            // 
            // splitContainer9
            // 
            this.splitContainer9.Location = new System.Drawing.Point(10, 746);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Size = new System.Drawing.Size(300, 21);
            this.splitContainer9.TabIndex = 51;
            // 
            // grid11
            // 
            this.grid11.Location = new System.Drawing.Point(10, 773);
            this.grid11.Name = "grid11";
            this.grid11.Size = new System.Drawing.Size(600, 180);
            this.grid11.TabIndex = 52;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(10, 959);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(200, 23);
            this.label13.TabIndex = 53;
            this.label13.Text = "label13";
            // 
            // grid12
            // 
            this.grid12.Location = new System.Drawing.Point(10, 988);
            this.grid12.Name = "grid12";
            this.grid12.Size = new System.Drawing.Size(600, 180);
            this.grid12.TabIndex = 54;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 1174);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(200, 23);
            this.label14.TabIndex = 55;
            this.label14.Text = "label14";
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(10, 1203);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(200, 23);
            this.checkBox3.TabIndex = 56;
            this.checkBox3.Text = "checkBox3";
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(10, 1232);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(200, 23);
            this.checkBox4.TabIndex = 57;
            this.checkBox4.Text = "checkBox4";
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(10, 1261);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(200, 23);
            this.checkBox5.TabIndex = 58;
            this.checkBox5.Text = "checkBox5";
            // 
            // secondGroupBox
            // 
            this.secondGroupBox.Controls.Add(this.splitContainer6);
            this.secondGroupBox.Controls.Add(this.splitContainer7);
            this.secondGroupBox.Controls.Add(this.grid8);
            this.secondGroupBox.Controls.Add(this.label10);
            this.secondGroupBox.Controls.Add(this.grid9);
            this.secondGroupBox.Controls.Add(this.label11);
            this.secondGroupBox.Controls.Add(this.splitContainer8);
            this.secondGroupBox.Controls.Add(this.grid10);
            this.secondGroupBox.Controls.Add(this.label12);
            this.secondGroupBox.Controls.Add(this.splitContainer9);
            this.secondGroupBox.Controls.Add(this.grid11);
            this.secondGroupBox.Controls.Add(this.label13);
            this.secondGroupBox.Controls.Add(this.grid12);
            this.secondGroupBox.Controls.Add(this.label14);
            this.secondGroupBox.Controls.Add(this.checkBox3);
            this.secondGroupBox.Controls.Add(this.checkBox4);
            this.secondGroupBox.Controls.Add(this.checkBox5);
            this.secondGroupBox.Location = new System.Drawing.Point(10, 2088);
            this.secondGroupBox.Name = "secondGroupBox";
            this.secondGroupBox.Size = new System.Drawing.Size(620, 1300);
            this.secondGroupBox.TabIndex = 59;
            this.secondGroupBox.Text = "secondGroupBox";
            this.secondGroupBox.Visible = true;
            // 
            // firstGroupBox
            // 
            this.firstGroupBox.Controls.Add(this.grid1);
            this.firstGroupBox.Controls.Add(this.label1);
            this.firstGroupBox.Controls.Add(this.label2);
            this.firstGroupBox.Controls.Add(this.grid3);
            this.firstGroupBox.Controls.Add(this.label3);
            this.firstGroupBox.Controls.Add(this.grid2);
            this.firstGroupBox.Controls.Add(this.countNumeric);
            this.firstGroupBox.Controls.Add(this.label4);
            this.firstGroupBox.Controls.Add(this.label5);
            this.firstGroupBox.Controls.Add(this.eventsGrid);
            this.firstGroupBox.Controls.Add(this.groupBox3);
            this.firstGroupBox.Controls.Add(this.groupBox4);
            this.firstGroupBox.Controls.Add(this.secondGroupBox);
            this.firstGroupBox.Location = new System.Drawing.Point(132, 64);
            this.firstGroupBox.Name = "firstGroupBox";
            this.firstGroupBox.Size = new System.Drawing.Size(640, 3404);
            this.firstGroupBox.TabIndex = 60;
            this.firstGroupBox.Text = "firstGroupBox";
            this.firstGroupBox.Visible = false;
            // 
            // each toggle of the navigation bar shows the group box declared after it
            // 
            this.groupsToggleButton.MyGroupBox = this.groupBox1;
            this.toggleButton2.MyGroupBox = this.groupBox2;
            this.groupToggleButton.MyGroupBox = this.firstGroupBox;
            this.groupsToggleButton.Checked = true;
            // 
            // the handlers of the pieces
            // 
            this.cardTypeCombo.ValueChanged += new System.EventHandler(this.cardTypeCombo_ValueChanged);
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            this.checkBox3.CheckedChanged += new System.EventHandler(this.pr_REALCODE_CheckedChanged);
            this.DataInsertedSuccessfully += new System.EventHandler(this.doThisTimeCard);
            this.DataUpdateSuccessfully += new System.EventHandler(this.UpdateListGrid);
            this.Load += new System.EventHandler(this.HRTimeCard_Load);
            this.Shown += new System.EventHandler(this.HRTimeCard_Shown);
            // 
            // HRTimeCard
            // 
            this.Controls.Add(this.dataText1);
            this.Controls.Add(this.dataText2);
            this.Controls.Add(this.cardTypeCombo);
            this.Controls.Add(this.navigationBar);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.firstGroupBox);
            this.ClientSize = new System.Drawing.Size(812, 593);
            this.Name = "HRTimeCard";
            this.Text = "HRTimeCard";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
