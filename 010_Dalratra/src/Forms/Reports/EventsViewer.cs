/*
 * Shows a filterable grid of logged events. When the form is ready it fills the source, device,
 * event-type and kind choice lists and declares the grid columns. When the report is about to load
 * it builds one SQL statement and copies each returned row into the grid. BuildQuery assembles
 * that statement from a list of event kinds, a list of sources taken from Lvt, and the filter that
 * FSQuery reads from the checked choices. When DatabaseProperties.ServerVersion is below 10, both
 * lists are first written into helper tables, and OnReportWillBeLoad empties those tables again
 * after the rows are read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using TenTec.Windows.iGridLib;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using System.Media;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class EventsViewer : FinalReport
    {
        #region Declarations

        /// <summary>
        /// Source keys (Value1) paired with translated captions (Value2), filled once in
        /// OnFormReady. BuildQuery lists every entry as a source row, but FSQuery filters only on
        /// entries whose key also exists as a checked choice in BillSourceCheckBoxes.
        /// </summary>
        private List<TowStringsValue> Lvt = new List<TowStringsValue>();
        /// <summary>
        /// Tri-state cache that stays NotSet until the first BuildQuery. It is then fixed from the
        /// server version for the life of the form, and is read again after loading to decide
        /// whether the helper tables must be cleared.
        /// </summary>
        SpBoolean IsServer = SpBoolean.NotSet;
        /// <summary>
        /// Device entries keyed by their upper-cased LongID in Value2; FindCondition searches this
        /// list.
        /// </summary>
        private List<TowStringsAndInt> GLvt = new List<TowStringsAndInt>();

        #endregion

        /// <summary>
        /// After designer setup, detaches the currency search and amount controls from their
        /// containers so this report shows neither. Both controls must already have a parent at
        /// this point.
        /// </summary>
        public EventsViewer()
        {
            InitializeComponent();
            CurrencySearch2.Parent.Controls.Remove(CurrencySearch2);
            AmountField.Parent.Controls.Remove(AmountField);
        }

        #region Private Methods

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, e.g. it's
        /// becomes it''s. Null stays null.
        /// </summary>
        private static string SqlText(string Value)
        {
            return Value == null ? null : Value.Replace("'", "''");
        }

        /// <summary>
        /// Builds the filter text that BuildQuery appends. It starts from the base local source
        /// condition and adds parenthesised groups for checked sources, kinds, other event types
        /// and devices. The Length &gt; 2 and &gt; 3 tests act as has-content checks, so a
        /// separator or AND is inserted only after earlier text exists. If nothing contributes, the
        /// result is an empty string.
        /// </summary>
        private string FSQuery()
        {
            string LCon = LocalSourceCondition("EventsViewer.FSQuery.Master.LI");
            // The empty-key item adds its own term, which then counts as content for the separator
            // test below.
            if (BillSourceCheckBoxes[""].Checked) LCon = LCon + "EventsViewer.FSQuery.Master.FS.LI.Null";
            foreach (TowStringsValue x in Lvt)
            {
                // IndexOfKey guards the indexer: Lvt entries such as Office User, Enroll and
                // Template never get a checkbox, so they are skipped here.
                if (BillSourceCheckBoxes.Items.IndexOfKey(x.Value1) > -1 && BillSourceCheckBoxes[x.Value1].Checked)
                {
                    if (LCon.Length > 2) LCon = LCon + "EventsViewer.FSQuery.Master.FS";
                    LCon = LCon + "EventsViewer.FSQuery.Master.FS.Op1" + SqlText(x.Value1);
                }
            }
            // The whole source group is bracketed so that later AND joins apply to it as one unit.
            if (LCon.Length > 0)
            {
                LCon = "(" + LCon + ")";
            }
            string u1 = "";
            string u2 = "";
            // Every checked kind goes into u1. Kinds whose EnCoding.Val of their text exceeds 9
            // also go into u2, which is joined straight onto the source group.
            foreach (ListViewItem x in CheckBoxes.Items)
            {
                if (x.Checked)
                {
                    if (Classes.EnCoding.Val(x.Text) > 9)
                    {
                        if (u2.Length > 2) u2 = u2 + "EventsViewer.FSQuery.Master.FS";
                        u2 = u2 + "EventsViewer.FSQuery.Master.u2.U23" + SqlText(x.Text);
                    }
                    if (u1.Length > 2) u1 = u1 + "EventsViewer.FSQuery.Master.FS";
                    u1 = u1 + "EventsViewer.FSQuery.Master.u2.U23" + SqlText(x.Text);
                }
            }
            if (u2.Length > 2)
            {
                // LCon is already bracketed here, so it gains a second pair before u2 and the
                // closing fragment are attached.
                if (LCon.Length > 2) LCon = "(" + LCon + ") AND " + u2 + "EventsViewer.FSQuery.Master.u2.Close";
                else LCon = "(" + u2 + ")";
            }
            // Example: take an empty local condition, no checked source, and one checked kind
            // whose Val is 9 or less. LCon is still empty, so no AND is prefixed and LCon becomes
            // just the bracketed u1 group.
            if (u1.Length > 2)
            {
                u1 = "(" + u1 + ")";
                if (LCon.Length > 3) LCon = LCon + " AND ";
                LCon = LCon + u1;
            }
            // u1 is reused for the event-type group, and resetting it keeps the kind terms out of
            // that group.
            u1 = "";
            foreach (ListViewItem x in OthersCheckBoxes.Items)
            {
                if (x.Checked)
                {
                    if (u1.Length > 2) u1 = u1 + "EventsViewer.FSQuery.Master.FS";
                    // Each checked event type's escaped text sits between two fixed fragments.
                    u1 = u1 + "EventsViewer.FSQuery.Master.u1.u1_1" + SqlText(x.Text) + "EventsViewer.FSQuery.Master.u1.u1_2";
                }
            }
            if (u1.Length > 2)
            {
                u1 = "(" + u1 + ")";
                if (LCon.Length > 3) LCon = LCon + " AND ";
                LCon = LCon + u1;
            }
            // The prefix is added after the device term is appended, so a lone device term also
            // gets it.
            u1 = BuildCondition("EventsViewer.FSQuery.Master.Devices");
            if (u1.Length > 2)
            {
                u1 = "(" + u1 + ")";
                if (LCon.Length > 3) LCon = LCon + " AND ";
                LCon = LCon + u1;
            }
            // An empty or whitespace-only result is returned without the prefix.
            if (LCon.Trim().Length > 3) LCon = "EventsViewer.FSQuery.Master.LI.ConAll" + LCon;
            return LCon;
        }

        /// <summary>
        /// Returns the full statement: Sources, Types and the FSQuery filter concatenated between
        /// four fixed fragments. In server mode it also executes statements that fill two helper
        /// tables and puts the table references in place of the inline lists. The returned text
        /// therefore depends on those rows until OnReportWillBeLoad clears them.
        /// </summary>
        private string BuildQuery()
        {
            // Decided only once; a version below 10 selects the helper-table path.
            if (IsServer == SpBoolean.NotSet)
            {
                if (DatabaseProperties.ServerVersion < 10) IsServer = SpBoolean.True;
                else IsServer = SpBoolean.False;
            }
            // Inline list of the nine translated kind captions, each escaped because a translation
            // may contain a quote.
            string Types = "EventsViewer.BuildQuery.Types.0" + SqlText(ProgramLanguage.Term("IN"))
                + "EventsViewer.BuildQuery.Types.1" + SqlText(ProgramLanguage.Term("OUT"))
                + "EventsViewer.BuildQuery.Types.2" + SqlText(ProgramLanguage.Term("Online"))
                + "EventsViewer.BuildQuery.Types.3" + SqlText(ProgramLanguage.Term("Upload"))
                + "EventsViewer.BuildQuery.Types.4" + SqlText(ProgramLanguage.Term("Download"))
                + "EventsViewer.BuildQuery.Types.5" + SqlText(ProgramLanguage.Term("Upload Done"))
                + "EventsViewer.BuildQuery.Types.6" + SqlText(ProgramLanguage.Term("Download Done"))
                + "EventsViewer.BuildQuery.Types.7" + SqlText(ProgramLanguage.Term("Office Users"))
                + "EventsViewer.BuildQuery.Types.8" + SqlText(ProgramLanguage.Term("Templates"))
                + "EventsViewer.BuildQuery.Types.9";
            Types = Types + "EventsViewer.BuildQuery.Types.End";
            if (IsServer == SpBoolean.True)
            {
                // Resetting before the insert makes each load start from an empty table.
                Functions.ExcuteThis("EventsViewer.BuildQuery.Types.Reset");
                Functions.ExcuteThis("EventsViewer.BuildQuery.TypesTable.0" + SqlText(ProgramLanguage.Term("IN"))
                    + "EventsViewer.BuildQuery.TypesTable.1" + SqlText(ProgramLanguage.Term("OUT"))
                    + "EventsViewer.BuildQuery.TypesTable.2" + SqlText(ProgramLanguage.Term("Online"))
                    + "EventsViewer.BuildQuery.TypesTable.3" + SqlText(ProgramLanguage.Term("Upload"))
                    + "EventsViewer.BuildQuery.TypesTable.4" + SqlText(ProgramLanguage.Term("Download"))
                    + "EventsViewer.BuildQuery.TypesTable.5" + SqlText(ProgramLanguage.Term("Upload Done"))
                    + "EventsViewer.BuildQuery.TypesTable.6" + SqlText(ProgramLanguage.Term("Download Done"))
                    + "EventsViewer.BuildQuery.TypesTable.7" + SqlText(ProgramLanguage.Term("Office Users"))
                    + "EventsViewer.BuildQuery.TypesTable.8" + SqlText(ProgramLanguage.Term("Templates"))
                    + "EventsViewer.BuildQuery.TypesTable.9");
                // From here the statement refers to the table instead of the inline list built
                // above.
                Types = "EventsViewer.BuildQuery.TypesTable";
            }
            string Sources = "";
            if (IsServer == SpBoolean.True)
            {
                Functions.ExcuteThis("EventsViewer.BuildQuery.Sources.Reset");
                // All Lvt rows go out in one insert statement. With an empty Lvt, only the opening
                // and closing fragments are executed.
                string Insert = "EventsViewer.BuildQuery.SourcesTable.Insert";
                foreach (TowStringsValue x in Lvt)
                {
                    Insert = Insert + "EventsViewer.BuildQuery.SourcesTable.Row.0" + SqlText(x.Value1)
                        + "EventsViewer.BuildQuery.SourcesTable.Row.1" + SqlText(x.Value2)
                        + "EventsViewer.BuildQuery.SourcesTable.Row.2";
                }
                Insert = Insert + "EventsViewer.BuildQuery.SourcesTable.End";
                Functions.ExcuteThis(Insert);
                Sources = "EventsViewer.BuildQuery.SourcesTable";
            }
            else
            {
                // Each Lvt entry becomes a bracketed key-and-caption row, with a separator added
                // only after the first row, so two entries give row, separator, row.
                foreach (TowStringsValue x in Lvt)
                {
                    if (!Functions.NoText(Sources)) Sources = Sources + "EventsViewer.BuildQuery.Sources.Separator";
                    Sources = Sources + "(" + SqlText(x.Value1) + "EventsViewer.BuildQuery.Sources.Row.1" + SqlText(x.Value2) + "EventsViewer.BuildQuery.Types.9";
                }
                // With an empty Lvt this leaves only the start and end fragments.
                Sources = "EventsViewer.BuildQuery.Sources.Start" + Sources + "EventsViewer.BuildQuery.Types.End";
            }
            // FSQuery runs on every build, so the current checkbox states are read at each load.
            return "EventsViewer.BuildQuery.Select.0" + Sources
                + "EventsViewer.BuildQuery.Select.1" + Types
                + "EventsViewer.BuildQuery.Select.2" + FSQuery()
                + "EventsViewer.BuildQuery.Select.3";
        }

        /// <summary>
        /// Upper-cases the argument and returns the first GLvt entry whose Value2 matches, or null.
        /// OnFormReady stores LongID upper-cased, so the match ignores case, and a duplicated
        /// LongID resolves to the earliest device read.
        /// </summary>
        private TowStringsAndInt? FindCondition(string FieldName)
        {
            FieldName = FieldName.ToUpper();
            foreach (TowStringsAndInt x in GLvt)
            {
                if (x.Value2 == FieldName) return x;
            }
            return null;
        }

        /// <summary>
        /// Fills Lvt, GLvt and the three choice lists from four readers, then declares the grid
        /// columns.
        /// </summary>
        private void OnFormReady(object sender, EventArgs e)
        {
            TBReader Reader = Functions.GetTBReader("EventsViewer.wExTrn.Lvt", DataAccessingType.Source);
            while (Reader.Read())
            {
                // Lvt keeps the translated caption, while the checkbox shows the raw Value text.
                Lvt.Add(new TowStringsValue(Reader.GetString("Value1"),
                                                 Translator.Term(Reader.GetString("Value"))));
                BillSourceCheckBoxes.AddChoice(Reader.GetString("Value1"),
                              Reader.GetString("Value"), true);
            }
            Reader = Functions.GetTBReader("EventsViewer.wExTrn.SourceTB", DataAccessingType.SourceTable);
            while (Reader.Read())
            {
                Lvt.Add(new TowStringsValue(Reader.GetString("EventTBSource"),
                                                Translator.Term(Reader.GetString("Value"))));
                BillSourceCheckBoxes.AddChoice(Reader.GetString("EventTBSource"),
                              Reader.GetString("Value"), true);
            }
            // ChkCmd gets both a list entry and a checkbox. The next three entries exist only in
            // Lvt, so they appear among the listed sources but FSQuery cannot filter on them.
            Lvt.Add(new TowStringsValue("ChkCmd", Translator.Term("CMD")));
            BillSourceCheckBoxes.AddChoice("ChkCmd", "CMD", true);
            Lvt.Add(new TowStringsValue("Office User", Translator.Term("Office Users")));
            Lvt.Add(new TowStringsValue("Enroll", Translator.Term("Enrolls")));
            Lvt.Add(new TowStringsValue("Template", Translator.Term("Templates")));
            Reader = Functions.GetTBReader("EventsViewer.wExTrn.EventType", DataAccessingType.Data);
            while (Reader.Read())
            {
                OthersCheckBoxes.AddChoice(Reader.GetString("ID"), true, Reader.GetString("EventContent"));
            }
            Reader = Functions.GetTBReader("EventsViewer.wExTrn.Devices", DataAccessingType.Device);
            while (Reader.Read())
            {
                // Devices go into GLvt and BillSourceCheckBoxes but not into Lvt, so the source
                // loop in FSQuery ignores them. Each label combines the device name with the
                // translated word Device.
                GLvt.Add(new TowStringsAndInt(Reader.GetString("Name") + ":" + Term("Device") + ":"
                            , Reader.GetString("LongID").ToUpper(), 33));
                BillSourceCheckBoxes.AddChoice(Reader.GetString("LongID"), true, Reader.GetString("Name") + ":" + Term("Device") + ":");
            }
            CheckBoxes.AddChoice("ChkCmd", "IN", true);
            CheckBoxes.AddChoice("Output", "OUT", true);
            CheckBoxes.AddChoice("Terminal Status", "Online", true);
            CheckBoxes.AddChoice("Upload Status", "Upload", true);
            CheckBoxes.AddChoice("Download Status", "Download", true);
            CheckBoxes.AddChoice("Upload Done", "Upload Done", true);
            CheckBoxes.AddChoice("Download Done", "Download Done", true);
            CheckBoxes.AddChoice("Office User", "Office Users", true);
            CheckBoxes.AddChoice("Enroll", "Templates", true);
            // These field keys are the column names OnReportWillBeLoad writes cells into, so
            // renaming one means changing both places.
            AddField("May", "đạt", true);
            AddField("EventContent", "Event", true);
            AddField("EventType", "EventType", true);
            AddField("Time", "Time", true);
            AddField("Date", "Datetime", true, DatabaseProperties.ShortDateFormat);
            AddField("ID", "E-ID#", true, "8");
            AddField("Name", "Name", true);
            ReportGrid.Details.GroupBox.Visible = true;
            AddMenuItems();
        }

        /// <summary>
        /// Builds and runs the statement, then sets the grid row count before reading so every
        /// CurrentRowIndex addresses an existing row.
        /// </summary>
        private void OnReportWillBeLoad(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string F = BuildQuery();
            TBReader Reader = Functions.GetTBReader(F, DataAccessingType.Events);
            ReportGrid.Details.Rows.Count = Reader.Rows.Count;
            while (Reader.Read())
            {
                // The row key holds the event's source, and Tag pairs the description with the
                // literal text LongID.
                ReportGrid.Details.Rows[Reader.CurrentRowIndex].Key = Reader.GetString("EventTBSource");
                ReportGrid.Details.Rows[Reader.CurrentRowIndex].Tag = new TowStringsValue(Reader.GetString("EventDescription"), "LongID");
                ReportGrid.Details.Cells[Reader.CurrentRowIndex, "EventContent"].Value = Reader["EventContent"];
                ReportGrid.Details.Cells[Reader.CurrentRowIndex, "May"].Value = Reader["May"];
                ReportGrid.Details.Cells[Reader.CurrentRowIndex, "EventType"].Value = Reader["EventType"];
                // The Time and Date cells are both taken from EventDateTime.
                ReportGrid.Details.Cells[Reader.CurrentRowIndex, "Time"].Value = Reader.IsNull("EventDateTime", "Time");
                ReportGrid.Details.Cells[Reader.CurrentRowIndex, "Date"].Value = Reader["EventDateTime"];
                ReportGrid.Details.Cells[Reader.CurrentRowIndex, "ID"].Value = Reader["ID"];
                ReportGrid.Details.Cells[Reader.CurrentRowIndex, "Name"].Value = Reader["Name"];
            }
            // In server mode, the helper tables that BuildQuery filled are emptied once the rows
            // are in the grid.
            if (IsServer == SpBoolean.True)
            {
                Functions.ExcuteThis("EventsViewer.BuildQuery.Types.Reset");
                Functions.ExcuteThis("EventsViewer.BuildQuery.Sources.Reset");
            }
        }
        #endregion
    }
}
