/*
 * Produces a financial statement report driven by the value chosen in ctrFinishCard. When the
 * report is about to load, Read fills File with that statement's lines, and a 100 ms timer then
 * handles one line per tick. For each line, FinalValue expands the line's formula text by
 * substituting the running Balance, the From and Closing dates, a grouped account total, inventory
 * totals and the results of earlier lines. The expanded text is then evaluated as a number. Line
 * order therefore matters: a formula can only pick up Balance and earlier results from lines
 * already processed. When a line's formula asks for the grouped total, GetLastTotal and
 * AddChildRows also insert nested account rows under it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Reports
{
    public class FinancialStatements : FinalReport
    {
        private System.ComponentModel.IContainer components;
        private XtrSearchData ctrFinishCard;
        private ObdavoLabel ObdavoLabel2;
        /// <summary>
        /// Reader over the statement lines. Read assigns it, the timer advances it one row per
        /// tick, and DoIt, FinalValue and GetLastTotal all read fields of its current row.
        /// </summary>
        private TBReader File;
        /// <summary>
        /// Created once on first use in ReadSequences and reused on later loads, so its Tick
        /// handler is attached only once.
        /// </summary>
        private Timer MyTimer;
        /// <summary>
        /// Read from the statement header in ReadSequences and used as a multiplier in FinalValue.
        /// </summary>
        private int CountOfRows;
        /// <summary>
        /// Read from the statement header in ReadSequences and used as a multiplier in FinalValue.
        /// </summary>
        private int Precision;
        /// <summary>
        /// Re-entry guard for MyTimer_Tick. A tick that arrives while the previous one is still
        /// inside DoIt returns without reading a row.
        /// </summary>
        private bool MyBusy;
        /// <summary>
        /// Results of the lines processed so far, each held as a placeholder text in Value1 and a
        /// formatted number in Value2. FinalValue substitutes these into later formulas.
        /// </summary>
        private List<TowStringsValue> LastLevelAccouts;
        /// <summary>
        /// Lazily built cache for GetLastLevelAccoutsForSearchInSql. It is kept across report loads
        /// and never cleared.
        /// </summary>
        private List<TowStringsValue> CostCenterAccouts;
        /// <summary>
        /// Lazily built cache for GetLastLevelAccoutsForSearchInCode. It is kept across report
        /// loads and never cleared.
        /// </summary>
        private List<TowStringsValue> UnitsAccouts;
        private PriceType PriceType;
        /// <summary>
        /// Running sum of each line's value times that line's factor field. It is reset in
        /// ReadSequences and substituted into later formulas by FinalValue.
        /// </summary>
        private double Balance;

        /// <summary>
        /// Standard designer disposal: releases the component container only when called from
        /// Dispose(), then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the statement selector and its label on the constants panel. It also
        /// wires FormReady to SetFields and ReportWillBeLoad to Read, which start the whole report
        /// flow.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctrFinishCard = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ObdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();

            this.TbConsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
            this.SuspendLayout();

            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.ObdavoLabel2);
            this.TbConsts.Controls.Add(this.ctrFinishCard);
            this.TbConsts.CustomColors.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(245, 245, 245);
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            this.TbConsts.Size = new System.Drawing.Size(286, 438);
            this.TbConsts.Controls.SetChildIndex(this.ctrFinishCard, 0);
            this.TbConsts.Controls.SetChildIndex(this.ObdavoLabel2, 0);

            // 
            // ctrFinishCard
            // 
            this.ctrFinishCard.ClearOnNew = true;
            this.ctrFinishCard.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.ctrFinishCard.DefaultValue = "";
            this.ctrFinishCard.HelpText = StringTable.StringTable.GetString2(1219444);
            this.ctrFinishCard.IsNeeded = true;
            this.ctrFinishCard.IsUnique = false;
            this.ctrFinishCard.LabelText = "";
            this.ctrFinishCard.Location = new System.Drawing.Point(19, 58);
            this.ctrFinishCard.MaxLength = 256;
            this.ctrFinishCard.Name = StringTable.StringTable.GetString2(1219520);
            this.ctrFinishCard.RelatedLabel = null;
            this.ctrFinishCard.SaveInField = "";
            this.ctrFinishCard.SearchAutoType = ICardType.FinancialStatementsCards;
            this.ctrFinishCard.SearchCondition = "";
            this.ctrFinishCard.SearchType = Dalratra.Controls.SearchType.Normal;
            this.ctrFinishCard.Size = new System.Drawing.Size(222, 21);
            this.ctrFinishCard.TabIndex = 32;
            this.ctrFinishCard.Text = StringTable.StringTable.GetString2(8186);
            this.ctrFinishCard.TextWidth = 216;
            this.ctrFinishCard.Value = "";
            this.ctrFinishCard.ValueEquation = "";
            this.ctrFinishCard.Word = "";

            // 
            // ObdavoLabel2
            // 
            this.ObdavoLabel2.HelpText = StringTable.StringTable.GetString2(1219538);
            this.ObdavoLabel2.Location = new System.Drawing.Point(16, 35);
            this.ObdavoLabel2.Name = StringTable.StringTable.GetString2(44392);
            this.ObdavoLabel2.Size = new System.Drawing.Size(232, 23);
            this.ObdavoLabel2.TabIndex = 33;
            this.ObdavoLabel2.Text = StringTable.StringTable.GetString2(570464);
            this.ObdavoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ObdavoLabel2.Word = StringTable.StringTable.GetString2(570464);

            // 
            // TbReport
            // 
            this.TbReport.Size = new System.Drawing.Size(852, 101);

            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(245, 245, 245);
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.White;

            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            this.OptionsGroup.Size = new System.Drawing.Size(852, 629);

            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(245, 245, 245);
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.TbConditions.Size = new System.Drawing.Size(286, 280);

            // 
            // ChkPrintOptions
            // 
            this.ChkPrintOptions.Size = new System.Drawing.Size(271, 0);

            // 
            // GrOthers
            // 
            this.GrOthers.CustomColors.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(245, 245, 245);
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;

            // 
            // GrpCustomize
            // 
            this.GrpCustomize.Size = new System.Drawing.Size(848, 607);

            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(4, 159);
            this.Preview.Size = new System.Drawing.Size(844, 619);

            // 
            // GrExlExport
            // 
            this.GrExlExport.Size = new System.Drawing.Size(848, 623);

            // 
            // FinancialStatements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 780);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.Name = StringTable.StringTable.GetString2(1219614);
            this.Text = StringTable.StringTable.GetString2(1219614);
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = StringTable.StringTable.GetString2(594906);
            this.FormReady += new System.EventHandler(this.FinancialStatements_FormReady);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.FinancialStatements_ReportWillBeLoad);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
            this.ResumeLayout(false);
        }

        public FinancialStatements()
        {
            // String table initialisation comes first because InitializeComponent and every method
            // here fetch texts and SQL fragments through GetString2.
            StringTable.StringTable.InitializeStrings();
            components = null;
            File = null;
            MyTimer = null;
            CountOfRows = 0;
            Precision = 0;
            MyBusy = false;
            LastLevelAccouts = null;
            CostCenterAccouts = null;
            UnitsAccouts = null;
            PriceType = PriceType.None;
            Balance = 0;

            // Fields are reset before InitializeComponent so nothing left from a field initialiser
            // survives into the designer setup.
            InitializeComponent();

            // Adds a context menu entry to the report grid; clicking it runs ExportToExcel.
            ReportGrid.AddMenu(StringTable.StringTable.GetString2(234662), StringTable.StringTable.GetString2(343724)).Click += new EventHandler(this.ExportToExcel);
        }

        /// <summary>
        /// Passes the upper-cased name of the grid's detail view as a temporary value for an
        /// external report, then runs a stored command through DatabaseVoids.
        /// </summary>
        private void ExportToExcel(object sender, EventArgs e)
        {
            AddTempValueForExternalReport(StringTable.StringTable.GetString2(89806), ReportGrid.Details.Name.ToUpper());
            Classes.DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(486882), 0, "", "");
        }

        /// <summary>
        /// Runs once the base form signals it is ready, so the grid and check-box containers exist
        /// before fields are added.
        /// </summary>
        private void FinancialStatements_FormReady(object sender, EventArgs e)
        {
            SetFields();
        }

        /// <summary>
        /// Declares six grid columns, where the first, fifth and sixth are passed true and the last
        /// two take the database's value format. It also declares three option check boxes; the
        /// third takes its default from a general database property of the same key.
        /// </summary>
        private void SetFields()
        {
            AddField(StringTable.StringTable.GetString2(12554), StringTable.StringTable.GetString2(12554), true);
            AddField(StringTable.StringTable.GetString2(12572), StringTable.StringTable.GetString2(302492), false);
            AddField(StringTable.StringTable.GetString2(12598), StringTable.StringTable.GetString2(180100), false);
            AddField(StringTable.StringTable.GetString2(59620), StringTable.StringTable.GetString2(286242), false);
            AddField(StringTable.StringTable.GetString2(90072), StringTable.StringTable.GetString2(90072), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(236308), StringTable.StringTable.GetString2(236308), true, DatabaseProperties.ValuesFormat);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(235720), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(235762), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129522), StringTable.StringTable.GetString2(285596), DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(129522)));
        }

        /// <summary>
        /// Assembles the grouped totals query that GetLastTotal runs for the current statement
        /// line. Each condition part is appended only when non-empty, and the connector it uses
        /// depends on whether TopLevel already holds text.
        /// </summary>
        private string mySql()
        {
            // Starts from the date-range condition. If there is none, TopLevel begins empty and
            // the next part is wrapped on its own.
            string TopLevel = BuildDateRangeCondition(StringTable.StringTable.GetString2(1219656));
            string Top = "";

            Top = JoinCheckedItems(StringTable.StringTable.GetString2(1219738));
            if (Top.Length > 0 && TopLevel.Trim().Length > 0)
                TopLevel = StringTable.StringTable.GetString2(1402) + TopLevel + StringTable.StringTable.GetString2(780748) + Top + StringTable.StringTable.GetString2(8254);
            else if (Top.Length > 0)
                TopLevel = TopLevel + StringTable.StringTable.GetString2(1402) + Top + StringTable.StringTable.GetString2(8254);

            Top = BuildCondition(StringTable.StringTable.GetString2(311664));
            if (Top.Length > 0 && TopLevel.Trim().Length > 0)
                TopLevel = TopLevel + StringTable.StringTable.GetString2(19388) + Top + StringTable.StringTable.GetString2(8254);
            else if (Top.Length > 0)
                TopLevel = TopLevel + StringTable.StringTable.GetString2(1402) + Top + StringTable.StringTable.GetString2(8254);

            Top = AccouintRange();
            if (Top.Length > 0 && TopLevel.Trim().Length > 0)
                TopLevel = TopLevel + StringTable.StringTable.GetString2(19388) + Top + StringTable.StringTable.GetString2(8254);

            // Looks up a per-statement value from the general database and splices it into the
            // query text.
            string xSortType = Dalratra.Classes.Functions.GetString(
                StringTable.StringTable.GetString2(1219918) + SqlText(ctrFinishCard.Value) + StringTable.StringTable.GetString2(1378),
                DataAccessingType.GeneralDatabaseWithCheck);

            string mySql = StringTable.StringTable.GetString2(1220016)
                + xSortType
                + StringTable.StringTable.GetString2(1220088)
                + GetPareameters()
                + StringTable.StringTable.GetString2(1220892)
                + TopLevel
                + StringTable.StringTable.GetString2(1221842);

            return mySql;
        }

        /// <summary>
        /// Appends SumRuleLine to mySql with one of two fixed connectors. The choice depends on
        /// whether mySql already has more than one non-blank character. A SumRuleLine of length one
        /// or less after trimming leaves mySql unchanged; e.g. an empty Range plus condition "X"
        /// uses the second connector.
        /// </summary>
        private string MySqlStat(string mySql, string SumRuleLine)
        {
            if (SumRuleLine.Trim().Length > 1)
            {
                if (mySql.Trim().Length > 1)
                    return mySql + StringTable.StringTable.GetString2(395838) + SumRuleLine + StringTable.StringTable.GetString2(8254);
                else
                    return mySql + StringTable.StringTable.GetString2(828414) + SumRuleLine + StringTable.StringTable.GetString2(8254);
            }
            else
                return mySql;
        }

        /// <summary>
        /// Builds the account, cost-center, project and branch restriction from the current
        /// statement line. Each part is present only when the matching field of File has text.
        /// </summary>
        private string AccouintRange()
        {
            string Range = "";
            string Children = "";
            if (!Classes.Functions.NoText(File[StringTable.StringTable.GetString2(147080)]))
            {
                // The account itself is matched first. If the account has child accounts, their
                // condition is appended, and the pair is then wrapped so it combines as one term.
                Range = StringTable.StringTable.GetString2(1221952) + SqlText(File.GetString(StringTable.StringTable.GetString2(147080))) + StringTable.StringTable.GetString2(1378);
                Children = Classes.DatabaseValues.ChildAccountsCondition(File.GetString(StringTable.StringTable.GetString2(147080)), StringTable.StringTable.GetString2(1221998));
                if (!Classes.Functions.NoText(Children))
                    Range = Range + StringTable.StringTable.GetString2(130158) + Children;
                Range = StringTable.StringTable.GetString2(1402) + Range + StringTable.StringTable.GetString2(8254);
            }

            if (!Classes.Functions.NoText(File[StringTable.StringTable.GetString2(527918)]))
                Range = MySqlStat(Range, Classes.DatabaseValues.CostCenterCondition(File.GetString(StringTable.StringTable.GetString2(527918)), StringTable.StringTable.GetString2(311828)));
            // Project and branch conditions go through MySqlStat even when their field is empty.
            // The empty string passed in then leaves Range unchanged.
            Range = MySqlStat(Range, !Classes.Functions.NoText(File[StringTable.StringTable.GetString2(527798)]) ? Classes.DatabaseValues.ProjectsCondition(File.GetString(StringTable.StringTable.GetString2(527798)), StringTable.StringTable.GetString2(311918)) : "");
            Range = MySqlStat(Range, !Classes.Functions.NoText(File[StringTable.StringTable.GetString2(527674)]) ? Classes.DatabaseValues.BranchsCondition(File.GetString(StringTable.StringTable.GetString2(527674)), StringTable.StringTable.GetString2(311996)) : "");
            return Range;
        }

        /// <summary>
        /// Builds the currency parameter fragment of the totals query. For the default currency, or
        /// when rates are not by date, it embeds GetAmount() as a literal. Otherwise it passes the
        /// currency code twice so the rate is resolved inside the query.
        /// </summary>
        private string GetPareameters()
        {
            string param;
            if (IsDefaultCurrency() || !RateByDate)
                param = StringTable.StringTable.GetString2(1016416) + SqlText(CurrencySearch2.Value) + StringTable.StringTable.GetString2(1016486) + GetAmount().ToString() + StringTable.StringTable.GetString2(701296);
            else
                param = StringTable.StringTable.GetString2(1016416) + SqlText(CurrencySearch2.Value) + StringTable.StringTable.GetString2(1016660) + SqlText(CurrencySearch2.Value) + StringTable.StringTable.GetString2(1016858);

            param = StringTable.StringTable.GetString2(5004) + param + StringTable.StringTable.GetString2(701714);

            return param;
        }

        /// <summary>
        /// Fires before the base report loads its data, so File and the timer are set up at this
        /// point.
        /// </summary>
        private void FinancialStatements_ReportWillBeLoad(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Read();
        }

        /// <summary>
        /// Loads the lines of the selected statement from the security database. With no rows
        /// nothing else runs, so neither the progress bar nor the timer starts.
        /// </summary>
        private void Read()
        {
            File = Classes.Functions.GetTBReader(
                StringTable.StringTable.GetString2(1222038) + SqlText(ctrFinishCard.Value) + StringTable.StringTable.GetString2(1222474), DataAccessingType.SecurityDatabase);

            if (File.Count < 1) return;

            ReadSequences();
        }

        /// <summary>
        /// Prepares one processing pass over File. It runs only after Read has filled File, because
        /// File.Count sets the progress bar's maximum.
        /// </summary>
        private void ReadSequences()
        {
            if (MyTimer == null)
            {
                MyTimer = new Timer();
                MyTimer.Interval = 100;
                MyTimer.Tick += new EventHandler(this.MyTimer_Tick);
            }

            // Balance and LastLevelAccouts must be cleared before the timer starts, because each
            // pass builds them up line by line and later formulas read them.
            Balance = 0;
            LoadingProgressBar.Visible = true;
            LoadingProgressBar.Minimum = 0;
            LoadingProgressBar.Maximum = File.Count;
            MyBusy = false;
            if (LastLevelAccouts == null)
                LastLevelAccouts = new List<TowStringsValue>();
            else
                LastLevelAccouts.Clear();

            // Reads the statement header from the final table; only its first row is used, for the
            // two multipliers and the price type.
            TBReader r = Classes.Functions.GetTBReader(
                StringTable.StringTable.GetString2(1222512) + SqlText(ctrFinishCard.Value) + StringTable.StringTable.GetString2(1378), DataAccessingType.FinalTable);

            r.Read();
            Precision = r.GetInt(StringTable.StringTable.GetString2(333902));
            CountOfRows = r.GetInt(StringTable.StringTable.GetString2(1144100));
            PriceType = (PriceType)r.GetInt(StringTable.StringTable.GetString2(8452));

            // From here on, processing is driven by MyTimer_Tick, one line per tick.
            MyTimer.Start();
        }

        /// <summary>
        /// Each tick advances File by one row and processes it with DoIt. When File is exhausted,
        /// the tick hides the progress bar and stops the timer, which ends the pass.
        /// </summary>
        private void MyTimer_Tick(object sender, EventArgs e)
        {
            if (MyBusy) return;

            MyBusy = true;

            if (File.Read())
            {
                DoIt();
            }
            else
            {
                LoadingProgressBar.Visible = false;
                MyTimer.Stop();
            }

            // Cleared after DoIt returns, so the next tick can proceed.
            MyBusy = false;
        }

        /// <summary>
        /// Handles the current statement line. Depending on a field of File, it adds a grid row
        /// first and fills its descriptive cells. It then evaluates the line's formula, adds the
        /// result times the line's factor to Balance, and records the result for later lines.
        /// </summary>
        private void DoIt()
        {
            bool IsParent = Classes.Functions.CString(File[StringTable.StringTable.GetString2(8426)]) != StringTable.StringTable.GetString2(10162);
            iGRow er = null;
            if (IsParent)
            {
                // The row is added before FinalValue runs, so AddChildRows, called through
                // GetLastTotal, sees it as the last grid row and nests child accounts under it.
                er = ReportGrid.Details.Rows.Add();
                er.Cells[StringTable.StringTable.GetString2(12554)].Value = File[StringTable.StringTable.GetString2(12554)];
                er.Cells[StringTable.StringTable.GetString2(12572)].Value = File[StringTable.StringTable.GetString2(49420)];
                er.Cells[StringTable.StringTable.GetString2(12598)].Value = File[StringTable.StringTable.GetString2(12598)];
                er.Cells[StringTable.StringTable.GetString2(59620)].Value = File[StringTable.StringTable.GetString2(59620)];
            }

            string SumRuleLine = FinalValue(File.GetString(StringTable.StringTable.GetString2(8678)));
            // A line with an empty formula keeps its grid row, but adds nothing to Balance or
            // LastLevelAccouts.
            if (Classes.Functions.NoText(SumRuleLine)) return;
            // Formulas that are not already SELECT statements get a fixed prefix so GetNumber can
            // run them as a query.
            if (!StatementsTools.IsSelectStatement(SumRuleLine)) SumRuleLine = StringTable.StringTable.GetString2(6482) + SumRuleLine;

            double Value = Classes.Functions.GetNumber(SumRuleLine, DataAccessingType.GeneralDatabaseWithCheck);
            Balance += Value * File.GetDouble(StringTable.StringTable.GetString2(8452));

            // Stores this line's value under a key built from one of its fields wrapped in fixed
            // markers. Only lines processed later can have that key replaced in their formulas.
            LastLevelAccouts.Add(new TowStringsValue(StringTable.StringTable.GetString2(6352) + File.GetString(StringTable.StringTable.GetString2(59620)) + StringTable.StringTable.GetString2(6358), Value.ToString(StringTable.StringTable.GetString2(48042))));

            if (IsParent)
                er.Cells[Classes.Functions.IsEmpty(File.GetString(StringTable.StringTable.GetString2(8426)), StringTable.StringTable.GetString2(90072))].Value = Value;
        }

        /// <summary>
        /// Returns (key, name) pairs built from one table read from the security database. The key
        /// is the lower-cased name wrapped in fixed markers, so FinalValue can find it in the
        /// lower-cased formula. The list is built on first call only.
        /// </summary>
        private List<TowStringsValue> GetLastLevelAccoutsForSearchInSql()
        {
            if (CostCenterAccouts == null)
            {
                CostCenterAccouts = new List<TowStringsValue>();

                foreach (DataRow r in Classes.Functions.GetTable(StringTable.StringTable.GetString2(1143134), DataAccessingType.SecurityDatabase).Rows)
                {
                    CostCenterAccouts.Add(new TowStringsValue(StringTable.StringTable.GetString2(6352) + Classes.Functions.CString(r[StringTable.StringTable.GetString2(6330)]).ToLower() + StringTable.StringTable.GetString2(1143246), Classes.Functions.CString(r[StringTable.StringTable.GetString2(6330)])));
                }
            }

            return CostCenterAccouts;
        }

        /// <summary>
        /// Builds the same kind of list from the same table as GetLastLevelAccoutsForSearchInSql,
        /// but with a different closing marker on each key. It is cached separately in
        /// UnitsAccouts.
        /// </summary>
        private List<TowStringsValue> GetLastLevelAccoutsForSearchInCode()
        {
            if (UnitsAccouts == null)
            {
                UnitsAccouts = new List<TowStringsValue>();

                foreach (DataRow r in Classes.Functions.GetTable(StringTable.StringTable.GetString2(1143134), DataAccessingType.SecurityDatabase).Rows)
                {
                    UnitsAccouts.Add(new TowStringsValue(StringTable.StringTable.GetString2(6352) + Classes.Functions.CString(r[StringTable.StringTable.GetString2(6330)]).ToLower() + StringTable.StringTable.GetString2(1143256), Classes.Functions.CString(r[StringTable.StringTable.GetString2(6330)])));
                }
            }

            return UnitsAccouts;
        }

        /// <summary>
        /// Expands placeholders in a line's formula text, in a fixed order. First come the running
        /// Balance and the two dates. Next, the grouped account total is inserted if requested.
        /// Then come the closing-date inventory totals, then inventory totals that depend on the
        /// From date. Last, the values of earlier lines are substituted.
        /// </summary>
        private string FinalValue(string RefValue)
        {
            RefValue = StatementsTools.Replace(RefValue, StringTable.StringTable.GetString2(737320), Balance.ToString(StringTable.StringTable.GetString2(22436)));
            double DateValue = FromDate2.DateValue;
            RefValue = StatementsTools.Replace(RefValue, StringTable.StringTable.GetString2(1143322), DateValue.ToString(StringTable.StringTable.GetString2(10162)));
            DateValue = ClosingDate.DateValue;
            RefValue = StatementsTools.Replace(RefValue, StringTable.StringTable.GetString2(1143370), DateValue.ToString(StringTable.StringTable.GetString2(10162)));

            // Lower-cased once, after the date substitutions. Every later placeholder check tests
            // this copy, not the text as it is being rewritten.
            string RefValueLower = RefValue.ToLower();
            if (RefValueLower.IndexOf(StringTable.StringTable.GetString2(1222592)) >= 0)
                RefValue = StatementsTools.Replace(RefValue, StringTable.StringTable.GetString2(1142946), GetLastTotal().ToString(StringTable.StringTable.GetString2(22436)));

            // Each cost-center key found in the formula is replaced by an inventory total up to
            // the closing date. The total is filtered by this line's cost center, branch and
            // project and by the chosen currency.
            foreach (TowStringsValue r in GetLastLevelAccoutsForSearchInSql())
            {
                if (RefValueLower.IndexOf(r.Value1) >= 0)
                {
                    double Total = CountOfRows * Classes.DatabaseValues.ClosingAccountInventoryTotal(0d, ClosingDate.DateValue, r.Value2, PriceType, ClosingInventoryType.BalanceSheet, File.GetString(StringTable.StringTable.GetString2(527918)), this[StringTable.StringTable.GetString2(129650)], File.GetString(StringTable.StringTable.GetString2(527674)), File.GetString(StringTable.StringTable.GetString2(527798)), false, false, false, false, CurrencySearch2.Value, false, false, false, false, false, "", "", "", "", "");
                    RefValue = StatementsTools.Replace(RefValue, r.Value1, Total.ToString(StringTable.StringTable.GetString2(22436)));
                }
            }

            // Only a From date above 10 triggers a lookup at that date. Otherwise every matching
            // key is replaced by the same fixed text that the totals are formatted with.
            if (FromDate2.DateValue > 10)
            {
                foreach (TowStringsValue r in GetLastLevelAccoutsForSearchInCode())
                {
                    if (RefValueLower.IndexOf(r.Value1) >= 0)
                    {
                        double Total = Precision * Classes.DatabaseValues.ClosingAccountInventoryTotal(0d, FromDate2.DateValue, r.Value2, PriceType, ClosingInventoryType.BalanceSheet, File.GetString(StringTable.StringTable.GetString2(527918)), this[StringTable.StringTable.GetString2(129650)], File.GetString(StringTable.StringTable.GetString2(527674)), File.GetString(StringTable.StringTable.GetString2(527798)), false, false, false, false, CurrencySearch2.Value, false, false, false, false, false, "", "", "", "", "");
                        RefValue = StatementsTools.Replace(RefValue, r.Value1, Total.ToString(StringTable.StringTable.GetString2(22436)));
                    }
                }
            }
            else
            {
                foreach (TowStringsValue r in GetLastLevelAccoutsForSearchInCode())
                {
                    if (RefValueLower.IndexOf(r.Value1) >= 0)
                        RefValue = StatementsTools.Replace(RefValue, r.Value1, StringTable.StringTable.GetString2(22436));
                }
            }

            // Uses plain string.Replace, so these keys match case-sensitively against the current
            // text, unlike the checks above.
            foreach (TowStringsValue r in LastLevelAccouts)
            {
                RefValue = RefValue.Replace(r.Value1, r.Value2);
            }

            return RefValue;
        }

        /// <summary>
        /// Returns 0 when the line has no account or the grouped query returns no rows. Otherwise,
        /// when the line's level field is positive, it inserts child rows under the last grid row,
        /// then returns an aggregate over all returned rows.
        /// </summary>
        private double GetLastTotal()
        {
            if (Classes.Functions.NoText(File[StringTable.StringTable.GetString2(147080)])) return 0;

            DataTable Totals = Classes.Functions.GetTable(mySql(), DataAccessingType.GeneralDatabaseWithCheck);
            if (Totals == null || Totals.Rows.Count == 0) return 0;

            if (File.GetInt(StringTable.StringTable.GetString2(150334)) > 0)
                AddChildRows(File.GetString(StringTable.StringTable.GetString2(147080)), File.GetInt(StringTable.StringTable.GetString2(150334)) - 1, Totals, 1, ReportGrid.Details.Rows.Count > 0 ? ReportGrid.Details.Rows[ReportGrid.Details.Rows.Count - 1] : null);

            double Total = Classes.Functions.CNumber(Totals.Compute(StringTable.StringTable.GetString2(1222628), ""));
            return Total;
        }

        /// <summary>
        /// Adds one grid row per child of PID whose filtered total is non-zero, setting its key,
        /// tree level and value. It recurses while LeftLeaveLevelForParntReading is above zero.
        /// Children with a zero total are skipped together with their own descendants.
        /// </summary>
        private void AddChildRows(string PID, int LeftLeaveLevelForParntReading, DataTable Totals, int Deeps, iGRow ParentRow)
        {
            TBReader Children = Classes.Functions.GetTBReader(StringTable.StringTable.GetString2(1222656) + SqlText(PID) + StringTable.StringTable.GetString2(900370), DataAccessingType.SecurityDatabase);
            DataView TotalsView = new DataView(Totals);
            DataTable ChildTotals = null;
            bool HasChild = false;

            while (Children.Read())
            {
                // Filters the shared totals table down to rows belonging to this child. TotalsView
                // is reused for every child, and ToTable copies the current match.
                TotalsView.RowFilter = StringTable.StringTable.GetString2(779550) + Children.GetString(StringTable.StringTable.GetString2(6330)) + StringTable.StringTable.GetString2(1222914) + Children.GetString(StringTable.StringTable.GetString2(6330)) + StringTable.StringTable.GetString2(1378);
                ChildTotals = TotalsView.ToTable();

                double Value = 0;

                if (ChildTotals != null && ChildTotals.Rows.Count > 0)
                {
                    Value = Classes.Functions.CNumber(ChildTotals.Compute(StringTable.StringTable.GetString2(1222628), ""));
                    if (Value != 0)
                    {
                        iGRow er = ReportGrid.Details.Rows.Add();
                        er.Key = Children.GetString(StringTable.StringTable.GetString2(6330));
                        er.Level = Deeps;
                        er.Cells[StringTable.StringTable.GetString2(12554)].Value = Children[StringTable.StringTable.GetString2(12554)];
                        er.Cells[StringTable.StringTable.GetString2(12572)].Value = Children[StringTable.StringTable.GetString2(49420)];
                        er.Cells[StringTable.StringTable.GetString2(12598)].Value = Children[StringTable.StringTable.GetString2(12598)];
                        er.Cells[StringTable.StringTable.GetString2(90072)].Value = Value;

                        if (!HasChild)
                            HasChild = true;

                        if (LeftLeaveLevelForParntReading > 0)
                            AddChildRows(Classes.Functions.CString(Children[StringTable.StringTable.GetString2(6330)]), LeftLeaveLevelForParntReading - 1, Totals, Deeps + 1, er);
                    }

                    // Once any child of this parent has been added, the parent row shows its tree
                    // expand button.
                    if (HasChild && ParentRow != null)
                    {
                        ParentRow.TreeButton = iGTreeButtonState.Visible;
                    }
                }
            }
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a SQL string literal; null is returned
        /// as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

    }

}
