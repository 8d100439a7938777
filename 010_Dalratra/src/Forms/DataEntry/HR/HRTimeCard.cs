/*
 * Runs an HR time-card data-entry form built on FormDataEntryDalratra. The constructor builds the
 * designer controls and sets the save key and level-based security. Load fills the two combos and,
 * through SetupGroupGrid and PutEventesOnSHE, configures twelve group grids and the events grid;
 * Shown then forbids an empty card type. Changing the card type decides which group boxes and
 * toggle buttons are visible, the limit on countNumeric and the state of checkBox1, which in turn
 * enables the calculation inputs. checkBox2 and checkBox3 form a chain: checkBox2 shows checkBox3,
 * and checkBox3 picks the group box that groupToggleButton controls.
 */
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
    public partial class HRTimeCard : FormDataEntryDalratra
    {
        private int firstValue = 0;
        private int secondValue = 0;
        private int thirdValue = 0;
        private int fourthValue = 0;
        /// <summary>
        /// Designer container for non-visual components; Dispose releases it when the form is
        /// disposed.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private XtrDataText dataText1;
        private XtrDataText dataText2;
        private XtrDataCombo cardTypeCombo;
        private ObdavoNavigationBar navigationBar;
        private ObdavoToggleButton groupsToggleButton;
        private Elegant.Ui.Separator separator1;
        private ObdavoToggleButton toggleButton2;
        private Elegant.Ui.Separator separator2;
        private ObdavoGroupBox groupBox1;
        private ObdavoGroupBox groupBox2;
        private XtrDataTime fromTime;
        private iGCellStyle cellStyle1;
        private iGColHdrStyle colHdrStyle1;
        private iGCellStyle cellStyle2;
        private XtrDataTime toTime;
        private ObdavoToggleButton groupToggleButton;
        private Elegant.Ui.Separator separator3;
        private ObdavoGroupBox firstGroupBox;
        private XtrEnterDataGrid grid1;
        private ObdavoLabel label1;
        private ObdavoLabel label2;
        private XtrEnterDataGrid grid3;
        private ObdavoLabel label3;
        private XtrEnterDataGrid grid2;
        private XtrDataNumeric countNumeric;
        private ObdavoLabel label4;
        private ObdavoLabel label5;
        private XtrEnterDataGrid eventsGrid;
        private ObdavoGroupBox groupBox3;
        private ObdavoSplitContainer splitContainer1;
        private ObdavoSplitContainer splitContainer2;
        private ObdavoSplitContainer splitContainer3;
        private ObdavoGroupBox groupBox4;
        private ObdavoSplitContainer splitContainer4;
        private XtrEnterDataGrid grid5;
        private ObdavoLabel label6;
        private XtrEnterDataGrid grid6;
        private ObdavoLabel label7;
        private XtrDataCombo calculationCombo;
        private EnterCheckBoxData checkBox1;
        private ObdavoSplitContainer splitContainer5;
        private XtrEnterDataGrid grid4;
        private ObdavoLabel label8;
        private XtrEnterDataGrid grid7;
        private ObdavoLabel label9;
        private EnterCheckBoxData checkBox2;
        private ObdavoGroupBox secondGroupBox;
        private ObdavoSplitContainer splitContainer6;
        private ObdavoSplitContainer splitContainer7;
        private XtrEnterDataGrid grid8;
        private ObdavoLabel label10;
        private XtrEnterDataGrid grid9;
        private ObdavoLabel label11;
        private ObdavoSplitContainer splitContainer8;
        private XtrEnterDataGrid grid10;
        private ObdavoLabel label12;
        private ObdavoSplitContainer splitContainer9;
        private XtrEnterDataGrid grid11;
        private ObdavoLabel label13;
        private XtrEnterDataGrid grid12;
        private ObdavoLabel label14;
        private EnterCheckBoxData checkBox3;
        private EnterCheckBoxData checkBox4;
        private EnterCheckBoxData checkBox5;

        // Called by the constructor after InitializeComponent; nothing shows which data it checked, so it does nothing.
        private void CheckRequiredDataValue()
        {
        }

        public HRTimeCard()
        {
            // Must run first, because everything after it works on controls and settings the
            // designer creates.
            InitializeComponent();

            CheckRequiredDataValue();

            // The indexer assignment adds this entry to the form's save keys or replaces a value
            // already stored under the same key.
            KeysToSave["FK_InqID_Employment_Employee"] = "Dalratra";
            this.SecurityType = SecurityType.ByLevel;
            this.SecurityCardName = "01041209500000010028";
        }

        private void HRTimeCard_Shown(object c, EventArgs e)
        {
            // Shown fires after Load, so PutCombList has already filled this combo and selected
            // item 0. From here on the card type can no longer be cleared.
            cardTypeCombo.AllowNull = false;
        }

        private void PutEventesOnSHE()
        {
            eventsGrid.KeysToSave.Add(new TowStringsValue("FK_Skill_HREvent_Documents", "5:15 24"));
            eventsGrid.ExtraOnShowStatement = "SellectCaseWhenOnFinish(SqlDataTime!,CAST(SellectTimeOnClick as DateTime) ,60,MyRow)";
            XtrGridTools.AddTime(eventsGrid, "A", "Leave", 125, true, "", false);
            XtrGridTools.AddTime(eventsGrid, "F", "Return", 125, true, "", false);
        }

        private void HRTimeCard_Load(object c, EventArgs e)
        {
            PutCombList();
        }

        /// <summary>
        /// Runs once from Load. It sets up the card-type combo, the twelve group grids (grid N gets
        /// group number N), the events grid and the calculation combo, each time with item 0 as the
        /// default.
        /// </summary>
        private void PutCombList()
        {
            cardTypeCombo.AddItem(0, "");
            cardTypeCombo.AddItem(1, "");
            cardTypeCombo.AddItem(2, "");
            cardTypeCombo.ValueNum = 0;
            SetupGroupGrid(grid1, 1);
            SetupGroupGrid(grid2, 2);
            SetupGroupGrid(grid3, 3);
            SetupGroupGrid(grid4, 4);
            SetupGroupGrid(grid5, 5);
            SetupGroupGrid(grid6, 6);
            SetupGroupGrid(grid7, 7);
            SetupGroupGrid(grid8, 8);
            SetupGroupGrid(grid9, 9);
            SetupGroupGrid(grid10, 10);
            SetupGroupGrid(grid11, 11);
            SetupGroupGrid(grid12, 12);
            // The events grid gets its own key, show statement and two time columns instead of the
            // SetupGroupGrid layout.
            PutEventesOnSHE();

            calculationCombo.AddItem(0, ProgramLanguage.Term("303"), null);
            calculationCombo.AddItem(1, ProgramLanguage.Term("67"), null);
            calculationCombo.AddItem(2, ProgramLanguage.Term("175"), null);
            calculationCombo.ValueNum = 0;
            calculationCombo.AllowNull = false;
        }

        private void cardTypeCombo_ValueChanged(object c, EventArgs e)
        {
            // Card type 2 presses toggleButton2 and hides groupBox1 together with its toggle
            // button and separator. It does not touch the count, checkBox1 or groupBox4.
            if (cardTypeCombo.CurrentValue == 2)
            {
                toggleButton2.Pressed = true;
                groupBox1.Visible = groupsToggleButton.Visible = separator1.Visible = false;
            }
            else
            {
                // The chained assignment passes true from right to left, so the toggle button ends
                // up visible and pressed, and groupBox1 and separator1 become visible.
                groupsToggleButton.Pressed = groupBox1.Visible = groupsToggleButton.Visible = separator1.Visible = true;
                groupBox4.Visible = true;

                // Outside InShowData the count goes back to 0 whenever the type changes, while
                // displaying a record keeps its stored count. Zero lies within both maxima set
                // below.
                if (!InShowData)
                    countNumeric.Value = 0;

                switch (cardTypeCombo.CurrentValue)
                {
                    // Type 0 lets the user choose whether to use checkBox1 and starts it
                    // unchecked; the count may go up to 31.
                    case 0:
                        checkBox1.Enabled = true;
                        checkBox1.Checked = false;
                        checkBox1.Text = ProgramLanguage.Term("FinalShow");
                        countNumeric.Maximum = 31;
                        break;
                    // Type 1 forces checkBox1 checked and locks it, so the calculation combo and
                    // count stay enabled through checkBox1_CheckedChanged; the count may go up to
                    // 744.
                    case 1:
                        checkBox1.Enabled = false;
                        checkBox1.Checked = true;
                        checkBox1.Text = ProgramLanguage.Term("JordanSample");
                        countNumeric.Maximum = 744;
                        break;
                }
            }
        }

        #region QQPrivet

        /// <summary>
        /// Configures one group grid, with c as the grid and e as its group number (1 to 12). The
        /// number goes into the grid's save key and show statement, so each grid's rows are kept
        /// apart by group.
        /// </summary>
        private void SetupGroupGrid(XtrEnterDataGrid c, int e)
        {
            c.KeysToSave.Add(new TowStringsValue("FK_Skill_HREvent_Documents", e.ToString()));
            c.ExtraOnShowStatement = "SellectCaseWhenOnShow(sender as xGrid ," + e.ToString();
            // Groups 5 and 6 get a single count column. Groups 8 to 12 get two time columns with
            // the last flag true, and groups 1 to 4 and 7 get two with it false. For example, e =
            // 7 fails both tests and lands in the last branch.
            if (e > 4 && e < 7)
                c.AddNumber("HalfRasmi", "Count", true, "", "", "5:15 24");
            else if (e >= 8 && e <= 12)
            {
                XtrGridTools.AddTime(c, "A", "Category", 125, false, "BaseTable_Primary_Key", true);
                XtrGridTools.AddTime(c, "F", "Category", 125, false, "BaseTable_Primary_Key", true);
            }
            else
            {
                XtrGridTools.AddTime(c, "A", "NFinal5", 125, false, "BaseTable_Primary_Key", false);
                XtrGridTools.AddTime(c, "F", "Category", 125, false, "BaseTable_Primary_Key", false);
            }
            // Every grid, whatever its group, also gets this number column in the database's value
            // format, the two combo columns below and at least 25 rows.
            c.AddNumber("TextSource", "Final5", false, "", "", DatabaseProperties.ValuesFormat);

            // New lists are built on each call, so no two grids share a source list instance.
            List<TowStringsValue> HirCenterCheckerSource = new List<TowStringsValue>();
            HirCenterCheckerSource.Add(new TowStringsValue("MaitreyinaReal", "YesQuickest"));
            HirCenterCheckerSource.Add(new TowStringsValue("VariedQuickContact", "VariedContact"));
            HirCenterCheckerSource.Add(new TowStringsValue("MaitreyinaValue", "MaitreyinaValue"));

            List<TowStringsValue> HirCenterOthersSource = new List<TowStringsValue>();
            HirCenterOthersSource.Add(new TowStringsValue("5:15 24", "HREvents"));
            HirCenterOthersSource.Add(new TowStringsValue("Dalratra", "BaseTable_Primary_Key"));
            HirCenterOthersSource.Add(new TowStringsValue("TextSource", "TextSource"));
            HirCenterOthersSource.Add(new TowStringsValue("Final5", "InfluenceUser"));

            XtrGridTools.AddComo(c, "Dalratra", "SecondGroups", 125, HirCenterOthersSource, true);
            XtrGridTools.AddComo(c, "BaseTable_Primary_Key", "Origin", 125, HirCenterCheckerSource, true);
            c.MinRowsCount = 25;
        }
        #endregion

        private void checkBox1_CheckedChanged(object c, EventArgs e)
        {
            // The calculation combo and the count can be edited only while checkBox1 is checked.
            calculationCombo.Enabled = countNumeric.Enabled = checkBox1.Checked;
        }

        private void pr_REALCODE_CheckedChanged(object c, EventArgs e)
        {
            // Points groupToggleButton at the second group box while checkBox3 is checked, and at
            // the first one otherwise. The button's caption is copied from whichever box it now
            // controls.
            if (checkBox3.Checked)
            {
                groupToggleButton.MyGroupBox = secondGroupBox;
                groupToggleButton.Text = secondGroupBox.Text;
            }
            else
            {
                groupToggleButton.MyGroupBox = firstGroupBox;
                groupToggleButton.Text = firstGroupBox.Text;
            }
        }

        private void doThisTimeCard(object c, EventArgs e)
        {
            // Passes CurrentGuide to HRStaticsTools.CheckTimeCard; UpdateListGrid makes exactly
            // the same call.
            HRStaticsTools.CheckTimeCard(CurrentGuide);
        }

        private void UpdateListGrid(object c, EventArgs e)
        {
            HRStaticsTools.CheckTimeCard(CurrentGuide);
        }

        private void checkBox2_CheckedChanged(object c, EventArgs e)
        {
            // checkBox3 is shown only while checkBox2 is checked. Unchecking checkBox2 also clears
            // checkBox3, so a hidden checkBox3 never stays checked.
            checkBox3.Visible = checkBox2.Checked;
            if (!checkBox2.Checked)
                checkBox3.Checked = false;
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only on an explicit
        /// dispose, and the base form always finishes the cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
