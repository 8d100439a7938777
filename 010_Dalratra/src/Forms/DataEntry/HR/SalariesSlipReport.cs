/*
 * A report form built on FinalReport that fills its grid with one row per record from a query
 * filtered by the controls on the TbConsts panel, and adds extra columns on the fly. The
 * constructor builds the controls and fills the period combo. FormReady then registers the seven
 * fixed fields. Before each load, ReportWillBeLoad cuts the grid back to eight columns and calls
 * LoadSalaries. LoadSalaries runs two queries that share the same BuildCondition filter text. It
 * writes the fixed cells from the first query and adds the matching rows of the second as dynamic
 * columns through SetDynamicCell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.HR
{
    public class SalariesSlipReport : FinalReport
    {
        /// <summary>
        /// Disposed only when Dispose is called with disposing true and the container is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ObdavoLabel LblPeriod;
        private XtrDataCombo CmbPeriod;
        private ObdavoLabel LblEmployee;
        private XtrSearchData SrchEmployee;
        private ObdavoLabel LblSection;
        private XtrSearchData SrchSection;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves its control to index 0, so the control handled last,
        /// LblEmployee, ends up at the front. FormReady and ReportWillBeLoad are wired here, so the
        /// form does nothing on load without this call.
        /// </summary>
        private void InitializeComponent()
        {
            LblPeriod = new ObdavoLabel();
            CmbPeriod = new XtrDataCombo();
            LblEmployee = new ObdavoLabel();
            SrchEmployee = new XtrSearchData();
            LblSection = new ObdavoLabel();
            SrchSection = new XtrSearchData();
            TbConsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TbReport).BeginInit();
            SuspendLayout();

            TbConsts.Controls.Add(this.LblEmployee);
            TbConsts.Controls.Add(this.SrchEmployee);
            TbConsts.Controls.Add(this.LblSection);
            TbConsts.Controls.Add(this.SrchSection);
            TbConsts.Controls.Add(this.LblPeriod);
            TbConsts.Controls.Add(this.CmbPeriod);
            TbConsts.CustomColors.BackColor = Color.White;
            TbConsts.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCloseIcon = Color.Black;
            TbConsts.CustomColors.CaptionExpandIcon = Color.Black;
            TbConsts.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.CaptionGradientEnd = Color.FromArgb(240, 240, 240);
            TbConsts.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedText = Color.Black;
            TbConsts.CustomColors.CaptionText = Color.Black;
            TbConsts.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.InnerBorderColor = Color.FromArgb(215, 215, 215);
            TbConsts.Size = new System.Drawing.Size(286, 340);

            TbConsts.Controls.SetChildIndex(this.CmbPeriod, 0);
            TbConsts.Controls.SetChildIndex(this.LblPeriod, 0);
            TbConsts.Controls.SetChildIndex(this.SrchSection, 0);
            TbConsts.Controls.SetChildIndex(this.LblSection, 0);
            TbConsts.Controls.SetChildIndex(this.SrchEmployee, 0);
            TbConsts.Controls.SetChildIndex(this.LblEmployee, 0);
            PrintView.Size = new System.Drawing.Size(868, 499);
            TbMoreOptions.CustomColors.BackColor = Color.White;
            TbMoreOptions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCloseIcon = Color.Black;
            TbMoreOptions.CustomColors.CaptionExpandIcon = Color.Black;
            TbMoreOptions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            TbMoreOptions.CustomColors.CaptionGradientEnd = Color.FromArgb(240, 240, 240);
            TbMoreOptions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            TbMoreOptions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            TbMoreOptions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            TbMoreOptions.CustomColors.CaptionSelectedText = Color.Black;
            TbMoreOptions.CustomColors.CaptionText = Color.Black;
            TbMoreOptions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            TbMoreOptions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            TbMoreOptions.CustomColors.InnerBorderColor = Color.FromArgb(215, 215, 215);
            OptionsGroup.Location = new System.Drawing.Point(0, 154);
            OptionsGroup.Size = new System.Drawing.Size(852, 626);
            TbConditions.CustomColors.BackColor = Color.White;
            TbConditions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCloseIcon = Color.Black;
            TbConditions.CustomColors.CaptionExpandIcon = Color.Black;
            TbConditions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            TbConditions.CustomColors.CaptionGradientEnd = Color.FromArgb(240, 240, 240);
            TbConditions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            TbConditions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            TbConditions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            TbConditions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            TbConditions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            TbConditions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            TbConditions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            TbConditions.CustomColors.CaptionSelectedText = Color.Black;
            TbConditions.CustomColors.CaptionText = Color.Black;
            TbConditions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            TbConditions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            TbConditions.CustomColors.InnerBorderColor = Color.FromArgb(215, 215, 215);
            TbConditions.Size = new System.Drawing.Size(286, 287);
            GrOthers.CustomColors.BackColor = Color.White;
            GrOthers.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCloseIcon = Color.Black;
            GrOthers.CustomColors.CaptionExpandIcon = Color.Black;
            GrOthers.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            GrOthers.CustomColors.CaptionGradientEnd = Color.FromArgb(240, 240, 240);
            GrOthers.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            GrOthers.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            GrOthers.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            GrOthers.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            GrOthers.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            GrOthers.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            GrOthers.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            GrOthers.CustomColors.CaptionSelectedText = Color.Black;
            GrOthers.CustomColors.CaptionText = Color.Black;
            GrOthers.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            GrOthers.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            GrOthers.CustomColors.InnerBorderColor = Color.FromArgb(215, 215, 215);
            GrpCustomize.Size = new System.Drawing.Size(848, 607);
            LblPeriod.Id = StringTable.StringTable.GetString2(323200);
            LblPeriod.Location = new System.Drawing.Point(10, 37);
            LblPeriod.Name = StringTable.StringTable.GetString2(44392);
            LblPeriod.Size = new System.Drawing.Size(222, 18);
            LblPeriod.TabIndex = 43;
            LblPeriod.Text = StringTable.StringTable.GetString2(144908);
            LblPeriod.Word = StringTable.StringTable.GetString2(144908);
            CmbPeriod.ClearOnNew = false;
            CmbPeriod.DataValue = "";
            CmbPeriod.DefaultValue = null;
            CmbPeriod.DisplayMemberIsTerm = false;
            CmbPeriod.DrawMode = System.Windows.Forms.DrawMode.Normal;
            CmbPeriod.DropDownGridLines = false;
            CmbPeriod.DropDownSource = null;
            CmbPeriod.Filter = "";
            CmbPeriod.FormattingEnabled = false;
            CmbPeriod.Id = StringTable.StringTable.GetString2(323276);
            CmbPeriod.IsNeeded = false;
            CmbPeriod.Location = new System.Drawing.Point(18, 55);
            CmbPeriod.Name = StringTable.StringTable.GetString2(144810);
            CmbPeriod.OrderField = StringTable.StringTable.GetString2(5704);
            CmbPeriod.ReserveWord = "";
            CmbPeriod.SaveInField = "";
            CmbPeriod.SearchCondition = "";
            CmbPeriod.Size = new System.Drawing.Size(220, 21);
            CmbPeriod.Sorted = false;
            CmbPeriod.SourceStatement = "";
            CmbPeriod.TabIndex = 42;
            CmbPeriod.TextEditorWidth = 201;
            CmbPeriod.ValueMemberType = XtrValueMemberType.String;
            CmbPeriod.ValueType = XtrComboValueType.Text;
            CmbPeriod.Word = "";
            LblEmployee.Id = StringTable.StringTable.GetString2(323352);
            LblEmployee.Location = new System.Drawing.Point(10, 123);
            LblEmployee.Name = StringTable.StringTable.GetString2(3590);
            LblEmployee.Size = new System.Drawing.Size(222, 18);
            LblEmployee.TabIndex = 47;
            LblEmployee.Text = StringTable.StringTable.GetString2(144612);
            LblEmployee.TextAlign = ContentAlignment.MiddleLeft;
            LblEmployee.Word = StringTable.StringTable.GetString2(144612);
            SrchEmployee.ClearOnNew = true;
            SrchEmployee.DefaultValue = "";
            SrchEmployee.Id = StringTable.StringTable.GetString2(323428);
            SrchEmployee.IsNeeded = false;
            SrchEmployee.IsUnique = false;
            SrchEmployee.KeyField = "";
            SrchEmployee.Location = new System.Drawing.Point(18, 145);
            SrchEmployee.MaxLength = 256;
            SrchEmployee.Name = StringTable.StringTable.GetString2(144708);
            SrchEmployee.RelatedLabel = null;
            SrchEmployee.SaveInField = "";
            SrchEmployee.SearchAutoType = ICardType.AllAgents;
            SrchEmployee.SearchCondition = StringTable.StringTable.GetString2(112356);
            SrchEmployee.Size = new System.Drawing.Size(220, 21);
            SrchEmployee.TabIndex = 46;
            SrchEmployee.Text = StringTable.StringTable.GetString2(8186);
            SrchEmployee.TextEditorWidth = 214;
            SrchEmployee.Value = "";
            SrchEmployee.ValueEquation = "";
            SrchEmployee.Word = "";
            LblSection.Id = StringTable.StringTable.GetString2(323504);
            LblSection.Location = new System.Drawing.Point(10, 78);
            LblSection.Name = StringTable.StringTable.GetString2(54748);
            LblSection.Size = new System.Drawing.Size(222, 18);
            LblSection.TabIndex = 45;
            LblSection.Text = StringTable.StringTable.GetString2(155982);
            LblSection.TextAlign = ContentAlignment.MiddleLeft;
            LblSection.Word = StringTable.StringTable.GetString2(155982);
            SrchSection.ClearOnNew = true;
            SrchSection.DefaultValue = "";
            SrchSection.Id = StringTable.StringTable.GetString2(323580);
            SrchSection.IsNeeded = false;
            SrchSection.IsUnique = false;
            SrchSection.KeyField = "";
            SrchSection.Location = new System.Drawing.Point(18, 99);
            SrchSection.MaxLength = 256;
            SrchSection.Name = StringTable.StringTable.GetString2(156000);
            SrchSection.RelatedLabel = null;
            SrchSection.SaveInField = "";
            SrchSection.SearchAutoType = ICardType.HRSectionsGuide;
            SrchSection.SearchCondition = "";
            SrchSection.Size = new System.Drawing.Size(220, 21);
            SrchSection.TabIndex = 44;
            SrchSection.Text = StringTable.StringTable.GetString2(8186);
            SrchSection.TextEditorWidth = 214;
            SrchSection.Value = "";
            SrchSection.ValueEquation = "";
            SrchSection.Word = "";
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(852, 780);
            LoadBills = false;
            LoadEnteries = false;
            Name = StringTable.StringTable.GetString2(323656);
            Text = StringTable.StringTable.GetString2(323656);
            ViewConstsTab = true;
            ViewFieldsTab = true;
            ViewMainConstsTab = true;
            ViewOptionsTab = true;
            ViewRefreshButton = true;
            Word = StringTable.StringTable.GetString2(323696);
            FormReady += new EventHandler(SalariesSlipReport_FormReady);
            ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(SalariesSlipReport_ReportWillBeLoad);
            Controls.SetChildIndex(this.OptionsGroup, 0);
            Controls.SetChildIndex(this.GrpCustomize, 0);
            TbConsts.ResumeLayout(false);
            TbConsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)TbReport).EndInit();
            ResumeLayout(false);
        }

        public SalariesSlipReport()
        {
            // This must run before InitializeComponent, because that method takes every Id, Name
            // and Text from StringTable.GetString2.
            StringTable.StringTable.InitializeStrings();
            components = null;
            InitializeComponent();
            FormPrepared = true;
            // This must come after InitializeComponent, since it needs the CmbPeriod instance
            // created there.
            HRStaticsTools.PreparePeriodCombo(CmbPeriod, this, FromDate2, ClosingDate);
        }

        /// <summary>
        /// The fourth and fifth fields are shown with DatabaseProperties.ShortDateFormat. The keys
        /// given here are the column keys that LoadSalaries writes into.
        /// </summary>
        private void SalariesSlipReport_FormReady(object sender, EventArgs e)
        {
            AddField(StringTable.StringTable.GetString2(19160), StringTable.StringTable.GetString2(150778), true);
            AddField(StringTable.StringTable.GetString2(144612), StringTable.StringTable.GetString2(144612), true);
            AddField(StringTable.StringTable.GetString2(155982), StringTable.StringTable.GetString2(155982), true);
            AddField(StringTable.StringTable.GetString2(323740), StringTable.StringTable.GetString2(117932), true, DatabaseProperties.ShortDateFormat);
            AddField(StringTable.StringTable.GetString2(323760), StringTable.StringTable.GetString2(118146), true, DatabaseProperties.ShortDateFormat);
            AddField(StringTable.StringTable.GetString2(144908), StringTable.StringTable.GetString2(144908), true);
            AddField(StringTable.StringTable.GetString2(233384), StringTable.StringTable.GetString2(6924), true);
            LoadDynamicBondSources(1);
        }

        private void SalariesSlipReport_ReportWillBeLoad(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Columns added by SetDynamicCell on an earlier load sit past index 7, so they are
            // removed. For example, 11 columns from the last run become 8 after RemoveAt(8) runs
            // three times.
            while (ReportGrid.Details.Cols.Count > 8)
            {
                ReportGrid.Details.Cols.RemoveAt(8);
            }
            LoadSalaries();
        }

        /// <summary>
        /// The row count is set from cAgents.Count before reading. This way every CurrentRowIndex
        /// already has a row when its cells are assigned.
        /// </summary>
        private void LoadSalaries()
        {
            TBReader cAgents = Functions.GetTBReader(string.Concat(new string[] { StringTable.StringTable.GetString2(323776),
                                        ProgramLanguage.IsSecondLang ? StringTable.StringTable.GetString2(324018) : StringTable.StringTable.GetString2(323944), StringTable.StringTable.GetString2(324090), BuildCondition(),
                                        StringTable.StringTable.GetString2(324562) }), DataAccessingType.Reader);
            TBReader cFields = Functions.GetTBReader(StringTable.StringTable.GetString2(324636) + BuildCondition() + StringTable.StringTable.GetString2(325146), DataAccessingType.Reader);
            ReportGrid.Details.Rows.Count = cAgents.Count;
            while (cAgents.Read())
            {
                ReportGrid.Details.Cells[cAgents.CurrentRowIndex, StringTable.StringTable.GetString2(19160)].Value = cAgents[StringTable.StringTable.GetString2(19160)];
                ReportGrid.Details.Cells[cAgents.CurrentRowIndex, StringTable.StringTable.GetString2(144612)].Value = cAgents[StringTable.StringTable.GetString2(145942)];
                ReportGrid.Details.Cells[cAgents.CurrentRowIndex, StringTable.StringTable.GetString2(155982)].Value = cAgents[StringTable.StringTable.GetString2(45230)];
                ReportGrid.Details.Cells[cAgents.CurrentRowIndex, StringTable.StringTable.GetString2(323740)].Value = cAgents[StringTable.StringTable.GetString2(86222)];
                ReportGrid.Details.Cells[cAgents.CurrentRowIndex, StringTable.StringTable.GetString2(323760)].Value = cAgents[StringTable.StringTable.GetString2(325182)];
                ReportGrid.Details.Cells[cAgents.CurrentRowIndex, StringTable.StringTable.GetString2(144908)].Value = cAgents[StringTable.StringTable.GetString2(144908)];
                ReportGrid.Details.Cells[cAgents.CurrentRowIndex, StringTable.StringTable.GetString2(233384)].Value = cAgents[StringTable.StringTable.GetString2(233384)];

                // The second result set is filtered again for each row, keyed on that row's value
                // from the first query. The work therefore grows with rows times field records.
                foreach (DataRow field in cFields.GetTable(StringTable.StringTable.GetString2(166876) + cAgents.GetString(StringTable.StringTable.GetString2(6330)) +
                                                           StringTable.StringTable.GetString2(1378)).Rows)
                {
                    // Each matching record gives a column key and a value, and these become one
                    // dynamic cell in this row.
                    SetDynamicCell(cAgents.CurrentRowIndex,
                                Functions.CString(field[StringTable.StringTable.GetString2(12624)]),
                                field[StringTable.StringTable.GetString2(11838)]);
                }
            }
        }

        /// <summary>
        /// The column is created with its key also as its caption, and only when the key does not
        /// exist yet. Rows that share a key share one column. A second value for the same row and
        /// key overwrites the first.
        /// </summary>
        private void SetDynamicCell(int rowIndex, string columnKey, object value)
        {
            if (!ReportGrid.Details.Cols.KeyExists(columnKey))
                ReportGrid.Details.Cols.Add(columnKey, columnKey);
            ReportGrid.Details.Cells[rowIndex, columnKey].Value = value;
        }

        /// <summary>
        /// Adds up to four clauses, putting the separator before a clause only when text already
        /// exists. The leading prefix is added only at the end, so no active filter gives an empty
        /// string. For example, if only employee and period are set, the result is prefix, employee
        /// clause, separator, period clause.
        /// </summary>
        private string BuildCondition()
        {
            string cSQL = LoadDynamicBondsCondition(StringTable.StringTable.GetString2(325204));
            string mSQL = "";
            // The first result is only tested for text, and the condition is fetched again to be
            // appended.
            if (!Functions.NoText(cSQL))
                mSQL += StringTable.StringTable.GetString2(1402) + LoadDynamicBondsCondition(StringTable.StringTable.GetString2(325204)) + StringTable.StringTable.GetString2(8254);
            if (!SrchEmployee.IsEmpty)
            {
                if (!Functions.NoText(mSQL))
                    mSQL += StringTable.StringTable.GetString2(8702);
                // Single quotes in the value are doubled before it is placed inside the literal.
                mSQL += StringTable.StringTable.GetString2(325230) + Functions.CString(SrchEmployee.Value).Replace("'", "''") + StringTable.StringTable.GetString2(2094);
            }
            if (!SrchSection.IsEmpty)
            {
                if (!Functions.NoText(mSQL))
                    mSQL += StringTable.StringTable.GetString2(8702);
                mSQL += StringTable.StringTable.GetString2(1402) + DatabaseValues.AgentsGroupCondition(SrchSection.Value, StringTable.StringTable.GetString2(325266)) + StringTable.StringTable.GetString2(8254);
            }
            // An index of 0 or -1 (no selection) adds no period filter.
            if (CmbPeriod.SelectedIndex > 0)
            {
                if (!Functions.NoText(mSQL))
                    mSQL += StringTable.StringTable.GetString2(8702);
                mSQL += StringTable.StringTable.GetString2(325302) + Functions.CString(CmbPeriod.Value).Replace("'", "''") + StringTable.StringTable.GetString2(2094);
            }
            if (!Functions.NoText(mSQL))
                mSQL = StringTable.StringTable.GetString2(18716) + mSQL;
            return mSQL;
        }
    }
}
