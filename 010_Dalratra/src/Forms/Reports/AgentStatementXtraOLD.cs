/*
 * Sets up a report form on top of FinalReport: its grid columns, its filter check boxes, and a
 * grid menu entry that opens the source record behind the selected row. The constructor builds the
 * form and attaches that menu entry's click handler. The handler reads an MvInfo from the selected
 * row's first cell and hands its identifiers to RunSourceCommand, which chooses a command by
 * source type. OnRefreshGuide rebuilds the fields and choices through LoadFieldsAndChoices, then
 * restores the first search box. All visible text and command names come from
 * StringTable.GetString2 lookups by number.
 */
using System;
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementXtraOLD : Inherits.FinalReport
    {
        string whereClause = "";
        string ReportDateText = "";
        double accountBalance = 0.0;
        bool HasDateFilter = false;
        bool includeDetails = false;
        bool isLoaded = false;
        string footerLabel = "";

        /// <summary>
        /// These controls have no initializer, so each stays null until assigned; the constructor
        /// calls InitializeComponent before anything else here touches them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Dalratra.Controls.Ribbon.ObdavoLabel FirstSearchLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData FirstSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData SecondSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel SecondSearchLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData costCenterSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData branchSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData projectSearch;
        private Dalratra.Controls.EnterData.EnterTextData noteText;

        public AgentStatementXtraOLD() : base()
        {
            InitializeComponent();
            AddMenuItems();
            // AddMenu's return value exposes a Click event; the handler is attached once for each
            // form instance, after InitializeComponent and AddMenuItems have run.
            ReportGrid.AddMenu(StringTable.StringTable.GetString2(234662), StringTable.StringTable.GetString2(234682)).Click += OnAddMenuClicked;
        }
        /// <summary>
        /// The three nested checks guard in turn against no selection, an empty grid and an empty
        /// first cell, so only a populated row reaches the MvInfo cast; a cell holding another type
        /// would make that cast throw.
        /// </summary>
        private void OnAddMenuClicked(object sender, EventArgs e)
        {
            if (ReportGrid.Details.SelectedRows.Count > 0)
            {
                if (ReportGrid.Details.Rows.Count > 0)
                {
                    if (ReportGrid.Details.Cells[ReportGrid.Details.SelectedRows[0].Index, 0].Value != null)
                    {
                        MvInfo _CurrentMv = (MvInfo)ReportGrid.Details.Cells[ReportGrid.Details.SelectedRows[0].Index, 0].Value;
                        // With the null-conditional, a null SourceGuide gives a null length and
                        // the comparison is false, so null and empty guides both skip the command.
                        if (_CurrentMv.SourceGuide?.Length > 0) RunSourceCommand(_CurrentMv.SourceTypeGuide, _CurrentMv.SourceGuide, _CurrentMv.Type);
                    }
                }
            }
        }
        /// <summary>
        /// The string parameter named SourceType hides the enum of the same name inside this
        /// method, which is why the case labels spell out Dalratra.Classes.SourceType in full.
        /// </summary>
        private void RunSourceCommand(string SourceType, string SourceID, SourceType TypeObject)
        {
            // Only Bill, Bond and Entry map to a command; any other enum value matches no case and
            // nothing runs.
            switch (TypeObject)
            {
                case Dalratra.Classes.SourceType.Bill:
                    // Bill and Bond pass the source type string and then the source id, each with
                    // a looked-up command name and 0 as the second argument.
                    DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(234884), 0, SourceType, SourceID);
                    break;
                case Dalratra.Classes.SourceType.Bond:
                    DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(27440), 0, SourceType, SourceID);
                    break;
                case Dalratra.Classes.SourceType.Entry:
                    // Entry passes the id in the third position and an empty string in the fourth,
                    // so the SourceType string is not used for entries.
                    DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(235102), 0, SourceID, "");
                    break;
            }
        }

        //Initializes the control values 
        private void LoadFieldsAndChoices()
        {
            // Existing grid rows are cleared before the fields are registered again, because
            // OnRefreshGuide calls this method each time it runs.
            ReportGrid.Details.Rows.Clear();
            // Each AddField call takes two looked-up strings and a flag, plus a DatabaseProperties
            // format for date, value, quantity and rate columns; columns of other kinds get no
            // format.
            AddField(StringTable.StringTable.GetString2(31618), StringTable.StringTable.GetString2(31606), true, DatabaseProperties.DateFormat);
            AddField(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(12478), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(12514), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(284340), StringTable.StringTable.GetString2(284340), true);
            AddField(StringTable.StringTable.GetString2(33276), StringTable.StringTable.GetString2(33276), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(173422), StringTable.StringTable.GetString2(173422), true);
            AddField(StringTable.StringTable.GetString2(235582), StringTable.StringTable.GetString2(235610), true);
            AddField(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(22378), true, DatabaseProperties.QuantityFormat);
            AddField(StringTable.StringTable.GetString2(284446), StringTable.StringTable.GetString2(284478), false);
            AddField(StringTable.StringTable.GetString2(26258), StringTable.StringTable.GetString2(26258), true);
            AddField(StringTable.StringTable.GetString2(52264), StringTable.StringTable.GetString2(52264), false);
            AddField(StringTable.StringTable.GetString2(27558), StringTable.StringTable.GetString2(61658), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(284512), StringTable.StringTable.GetString2(284540), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(284572), StringTable.StringTable.GetString2(90340), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(22416), StringTable.StringTable.GetString2(34040), false, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), false);
            AddField(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false);
            AddField(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), false);
            AddField(StringTable.StringTable.GetString2(29954), StringTable.StringTable.GetString2(61816), false);
            AddField(StringTable.StringTable.GetString2(12672), StringTable.StringTable.GetString2(30860), true);
            AddField(StringTable.StringTable.GetString2(284940), StringTable.StringTable.GetString2(284978), false);
            AddField(StringTable.StringTable.GetString2(31012), StringTable.StringTable.GetString2(31012), false, DatabaseProperties.RateFormat);
            AddField(StringTable.StringTable.GetString2(61976), StringTable.StringTable.GetString2(61976), false);
            AddField(StringTable.StringTable.GetString2(62002), StringTable.StringTable.GetString2(62002), false);
            AddField(StringTable.StringTable.GetString2(62028), StringTable.StringTable.GetString2(62028), false);
            AddField(StringTable.StringTable.GetString2(62054), StringTable.StringTable.GetString2(62054), false);
            AddField(StringTable.StringTable.GetString2(62080), StringTable.StringTable.GetString2(62080), false);
            AddField(StringTable.StringTable.GetString2(32190), StringTable.StringTable.GetString2(32144), false);
            AddField(StringTable.StringTable.GetString2(32044), StringTable.StringTable.GetString2(31998), false);
            AddField(StringTable.StringTable.GetString2(163362), StringTable.StringTable.GetString2(163316), false);
            AddField(StringTable.StringTable.GetString2(163216), StringTable.StringTable.GetString2(163170), false);
            // The field check-box list is shown only once the fields above exist.
            ChkFields.Visible = true;
            // Choices are added in a fixed order: one fixed choice, then one for each database
            // row, then six more fixed choices.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285180), StringTable.StringTable.GetString2(285222), true);
            // The table is fetched fresh on every rebuild, so the number of database-driven
            // choices follows its current row count; an empty table adds none.
            DataTable dt = Classes.Functions.GetTable(StringTable.StringTable.GetString2(24292), Classes.DataAccessingType.OnlyDataTable);
            foreach (DataRow dr in dt.Rows)
                CheckBoxes.AddChoice(dr[StringTable.StringTable.GetString2(24382)].ToString().Replace(StringTable.StringTable.GetString2(8186), ""), StringTable.StringTable.GetString2(285268) + dr[StringTable.StringTable.GetString2(24382)].ToString() + StringTable.StringTable.GetString2(285282), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(285516), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(285554), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285642), StringTable.StringTable.GetString2(285696), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285756), StringTable.StringTable.GetString2(285810), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285846), StringTable.StringTable.GetString2(285914), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(1553900), StringTable.StringTable.GetString2(1553938), true);
        }
        /// <summary>
        /// Rebuilds the fields and choices, then sets FirstSearch; assigning the value only after
        /// the rebuild keeps it from being set before the choices exist.
        /// </summary>
        private void OnRefreshGuide(object sender, EventArgs e)
        {
            LoadFieldsAndChoices();
            // A null or empty LoadCurrentGuide leaves FirstSearch with whatever value it already
            // held.
            if (LoadCurrentGuide?.Length > 0) FirstSearch.Value = LoadCurrentGuide;
        }

        /// <summary>
        /// This method and the two after it return an empty string on every call.
        /// </summary>
        string DefaultGuideCode()
        {
            string Result = "";
            return Result;
        }
        string DefaultGuideName()
        {
            string Result = "";
            return Result;
        }
        string DefaultGuideTitle()
        {
            string Result = "";
            return Result;
        }

    }
}
