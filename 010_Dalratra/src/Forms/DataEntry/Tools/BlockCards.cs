/*
 * Edits one block-cards record through five switchable panels: sections, a department tree, cards,
 * a card list and reports. The constructor registers the save key and the tree images.
 * FormWillBeLoad builds every grid's columns before data arrives, and FormLoaded then fills the
 * department tree. Grid rows are saved and loaded by the grid itself. The RowSaved and RowLoaded
 * handlers copy the read-only title cells (Value and AuxValue) to and from the Parent, SectionID,
 * Tag and CardID columns of the BlockCards row with the same key. Closing the form resets the
 * shared `_useBlockCards` flag to NotSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.Tools.Messages;
using Dalratra.Properties;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class BlockCards : FormDataEntryDalratra
    {
        /// <summary>
        /// Images are added in order, so Resources.Pic012 becomes index 0, used for department
        /// nodes, and Picture006 becomes index 1, used for section nodes in LoadDepartmentsTree;
        /// reordering these calls swaps the icons.
        /// </summary>
        public BlockCards()
        {
            InitializeComponent();
            KeysToSave["BlockType"] = "ID";

            this.treeDepartments.AddImage(Resources.Pic012);
            this.treeDepartments.AddImage(Dalratra.Classes.ProgramIcons.Picture006);
        }

        private void BlockCards_FormLoaded(object sender, System.EventArgs e)
        {
            // Runs after FormWillBeLoad, so the tree is filled only once the grids already have
            // their columns.
            LoadDepartmentsTree();
        }

        private void LoadDepartmentsTree()
        {
            // The reader is opened once and reused for every department; each department's
            // sections come from a table named by appending the department ID, e.g. ID 7 reads
            // "serverDepartmentForCards7".
            var sectionsReader = Functions.GetTBReader("_useBlockCards", DataAccessingType.News);
            foreach (DataRow department in Functions.GetTable("Departments", DataAccessingType.News).Rows)
            {
                var departmentNode = treeDepartments.AddItem(Functions.CString(department["ID"]), Functions.CString(department["Name"]), 0);
                foreach (DataRow section in sectionsReader.GetTable("serverDepartmentForCards" + Functions.CString(department["ID"])).Rows)
                {
                    // Each section becomes a child of its department's node with image index 1; a
                    // department with no rows in its table stays a childless node.
                    treeDepartments.AddItem(Functions.CString(section["Name"]), departmentNode, Functions.CString(section["SectionID"]), 1);
                }
            }
        }

        /// <summary>
        /// Columns are added here rather than in the designer. The combo and title columns are
        /// read-only, so their cells are filled only by the Add buttons and the RowLoaded handlers.
        /// Each grid's KeysToSave pair is added before ResetExtraKeys is called; keep that order
        /// when adding keys.
        /// </summary>
        private void BlockCards_FormWillBeLoad(object sender, System.EventArgs e)
        {
            XtrGridTools.AddComo(gridSections, "BlckCrd_SectionID", "IDcom", 125, Classes.FormOperations.StaticForms.FormsTypes, true).CellStyle.ReadOnly = iGBool.True;
            gridSections.AddTextColumn("BlckCrd_SectionTitle", "SectionTitle", 125, true).CellStyle.ReadOnly = iGBool.True;
            gridSections.AddTextColumn("BlckCrd_SupSectionTitle", "SupSectionTitle", 125, true).CellStyle.ReadOnly = iGBool.True;
            gridSections.AddBoolean("BlckCrd_ItsDeniedType", "ItsDeniedType");
            gridSections.AddBoolean("BlckCrd_IsAutomaticCondition", "IsAutomaticCondition");
            gridSections.AddBoolean("MyIsActive", "IsActive");
            gridSections.AddBoolean("BlckCrd_ComeFromCameraStyle", "ComeFromCamera");
            gridSections.AddTextColumn("MyAppendText", "AppendText", 125, false);
            XtrGridTools.AddScriptCol(gridSections, "MyCondition", "Condition", "", 100, false, null);
            XtrGridTools.AddScriptCol(gridSections, "BlckCrd_ResultTrueAction", "ResultTrueAction", "", 100, false, null);
            XtrGridTools.AddScriptCol(gridSections, "BlckCrd_ResultFalseAction", "ResultFalseAction", "", 100, false, null);
            XtrGridTools.AddScriptCol(gridSections, "BlckCrd_PlaySound", "PlaySound", "", 100, false, null);
            gridSections.KeysToSave.Add(new TowStringsValue("BlockCards", "ID"));
            gridSections.ResetExtraKeys();

            // gridCards reuses gridSections' field names under shorter headers, but its RowSaved
            // writes only Parent and SectionID.
            XtrGridTools.AddComo(gridCards, "BlckCrd_SectionID", "IDcom", 125, Classes.FormOperations.StaticForms.FormsTypes, true).CellStyle.ReadOnly = iGBool.True;
            gridCards.AddTextColumn("BlckCrd_SectionTitle", "SectionTitle", 125, true).CellStyle.ReadOnly = iGBool.True;
            gridCards.AddBoolean("BlckCrd_ItsDeniedType", "Denied");
            gridCards.AddBoolean("BlckCrd_IsAutomaticCondition", "Automatic");
            gridCards.AddBoolean("MyIsActive", "Active");
            gridCards.AddBoolean("BlckCrd_ComeFromCameraStyle", "FromCamera");
            XtrGridTools.AddScriptCol(gridCards, "MyCondition", "CardCondition", "", 100, false, null);
            gridCards.KeysToSave.Add(new TowStringsValue("BlockCards", "ID"));
            gridCards.ResetExtraKeys();

            gridCardList.AddSearchColumn("IDCard", "Card", true, ICardType.DesignedReport);
            gridCardList.AddBoolean("BlckCrd_ItsDeniedType", "Deny");
            gridCardList.KeysToSave.Add(new TowStringsValue("BlockCards", "ID"));
            gridCardList.ResetExtraKeys();

            XtrGridTools.AddComo(gridReports, "BlckCrd_SectionID", "IDcom", 125, Classes.FormOperations.StaticForms.ReportsTypes, true).CellStyle.ReadOnly = iGBool.True;
            var cards = new List<TowStringsValue>();
            // Every report joined with its card supplies one combo option for gridReports: the
            // report ID as the key and the card Title passed through Term as the shown text.
            var cardsReader = Functions.GetTBReader("Report_s LEFT JOIN Cards_s ON Report_s.CardTable = Cards_s.ID", DataAccessingType.Main);
            while (cardsReader.Read())
                cards.Add(new TowStringsValue(cardsReader.GetString("ID"), Term(cardsReader.GetString("Title"))));
            XtrGridTools.AddComo(gridReports, "BlckCrd_SectionTitle", "Card", 120, cards, false).CellStyle.ReadOnly = iGBool.True;
            gridReports.AddTextColumn("BlckCrd_ReportTitle", "ReportTitle", 120, true).CellStyle.ReadOnly = iGBool.True;
            gridReports.AddBoolean("BlckCrd_ItsDeniedType", "ItsDeniedType");
            gridReports.AddTextColumn("BlckCrd_ReportText", "AppendText", 125, false);
            gridReports.KeysToSave.Add(new TowStringsValue("BlockCards", "ID"));
            gridReports.ResetExtraKeys();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void btnAddSections_Click(object sender, System.EventArgs e)
        {
            // FindControlInForm(false) picks sections; btnAddReports_Click uses the same dialog
            // with true. Nothing is added unless the dialog is accepted.
            var items = new FindControlInForm(false).ShowMe();
            if (items.Accepted) AddSections(items);
        }

        /// <summary>
        /// One row is added per selected item, but the section ID and section title come from
        /// items.Properties, which is shared. So choosing three sub-sections adds three rows with
        /// the same section and different sub-section titles. Value holds Default_Title and
        /// AuxValue holds ShowTitle in both title columns.
        /// </summary>
        private void AddSections(Dalratra.Classes.ListOfItems items)
        {
            foreach (StringAndObjectCollection item in items)
            {
                int rowIndex = gridSections.Rows.Add().Index;
                gridSections["BlckCrd_SectionID", rowIndex] = items.Properties["IDcom"];
                gridSections.Cells[rowIndex, "BlckCrd_SectionTitle"].Value = items.Properties["Default_Title"];
                gridSections.Cells[rowIndex, "BlckCrd_SectionTitle"].AuxValue = items.Properties["ShowTitle"];
                gridSections.Cells[rowIndex, "BlckCrd_SupSectionTitle"].Value = item["Default_Title"];
                gridSections.Cells[rowIndex, "BlckCrd_SupSectionTitle"].AuxValue = item["ShowTitle"];
            }
        }

        /// <summary>
        /// After the grid saves a row, the hidden parts of the title cells are written to the
        /// BlockCards row keyed by e.RowKey. SectionTitle's Value and AuxValue go to Parent and
        /// SectionID, and SupSectionTitle's go to Tag and CardID. gridSections_RowLoaded reads the
        /// same mapping back.
        /// </summary>
        private void gridSections_RowSaved(
            Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender,
            Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e
        )
        {
            string query = "Update BlockCards Set " + " Parent=" + QuoteText(gridSections.Cells[e.RowIndex, "BlckCrd_SectionTitle"].Value) + ", SectionID=" + QuoteText(gridSections.Cells[e.RowIndex, "BlckCrd_SectionTitle"].AuxValue) + ", Tag= " + QuoteText(gridSections.Cells[e.RowIndex, "BlckCrd_SupSectionTitle"].Value) + ", CardID=" + QuoteText(gridSections.Cells[e.RowIndex, "BlckCrd_SupSectionTitle"].AuxValue) + " Where ID=" + e.RowKey;
            Functions.ExcuteThis(query);
        }

        /// <summary>
        /// Wraps the text in single quotes and doubles any embedded quote, e.g. O'Neil becomes
        /// 'O''Neil'.
        /// </summary>
        private static string QuoteText(object value)
        {
            return "'" + Functions.CString(value).Replace("'", "''") + "'";
        }

        /// <summary>
        /// If no BlockCards row matches the key, the four title cells keep whatever they held.
        /// </summary>
        private void gridSections_RowLoaded(
            Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender,
            Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e
        )
        {
            var reader = Functions.GetTBReader("Select * From BlockCards Where ID=" + e.RowKey, DataAccessingType.News);
            if (reader.Read())
            {
                gridSections.Cells[e.RowIndex, "BlckCrd_SectionTitle"].Value = reader["Parent"];
                gridSections.Cells[e.RowIndex, "BlckCrd_SectionTitle"].AuxValue = reader["SectionID"];
                gridSections.Cells[e.RowIndex, "BlckCrd_SupSectionTitle"].Value = reader["Tag"];
                gridSections.Cells[e.RowIndex, "BlckCrd_SupSectionTitle"].AuxValue = reader["CardID"];
            }
        }

        /// <summary>
        /// Sets the shared `_useBlockCards` property back to NotSet when the form closes.
        /// </summary>
        private void BlockCards_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            DatabaseProperties._useBlockCards = SpBoolean.NotSet;
        }

        /// <summary>
        /// When the prompt's BoolValue is false, no row is added. Otherwise Number fills the combo,
        /// Value2 becomes the visible title and Value1 its AuxValue, which gridCards_RowSaved later
        /// stores as SectionID.
        /// </summary>
        private void btnAddCard_Click(object sender, System.EventArgs e)
        {
            var selection = new MsgSelectForm().ShowMe(Term("BlockThisCard"));
            if (!selection.BoolValue) return;
            int rowIndex = gridCards.Rows.Add().Index;
            gridCards["BlckCrd_SectionID", rowIndex] = selection.Number;
            gridCards.Cells[rowIndex, "BlckCrd_SectionTitle"].Value = selection.Value2;
            gridCards.Cells[rowIndex, "BlckCrd_SectionTitle"].AuxValue = selection.Value1;
        }

        /// <summary>
        /// Only Parent and SectionID are updated here; Tag and CardID in the same row are left as
        /// they were.
        /// </summary>
        private void gridCards_RowSaved(
            Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender,
            Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e
        )
        {
            string query = "Update BlockCards Set " + " Parent=" + QuoteText(gridCards.Cells[e.RowIndex, "BlckCrd_SectionTitle"].Value) + ", SectionID=" + QuoteText(gridCards.Cells[e.RowIndex, "BlckCrd_SectionTitle"].AuxValue) + " Where ID=" + e.RowKey;
            Functions.ExcuteThis(query);
        }

        /// <summary>
        /// Mirrors gridCards_RowSaved; a missing BlockCards row leaves the title cell unchanged.
        /// </summary>
        private void gridCards_RowLoaded(
            Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender,
            Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e
        )
        {
            var reader = Functions.GetTBReader("Select * From BlockCards Where ID=" + e.RowKey, DataAccessingType.News);
            if (reader.Read())
            {
                gridCards.Cells[e.RowIndex, "BlckCrd_SectionTitle"].Value = reader["Parent"];
                gridCards.Cells[e.RowIndex, "BlckCrd_SectionTitle"].AuxValue = reader["SectionID"];
            }
        }

        /// <summary>
        /// While "all departments" is checked the tree is disabled, so the individual department
        /// and section checks cannot be edited.
        /// </summary>
        private void chkAllDepartments_CheckedChanged(object sender, System.EventArgs e)
        {
            treeDepartments.Enabled = !chkAllDepartments.ItsChecked;
        }

        /// <summary>
        /// The same enable rule is applied again for the record just loaded, so the tree's state
        /// matches the loaded checkbox value.
        /// </summary>
        private void BlockCards_DataRecordLoaded(object sender, System.EventArgs e)
        {
            treeDepartments.Enabled = !chkAllDepartments.ItsChecked;

            // Each result row is written to the gridReports row at reader.CurrentRowIndex, so the
            // titles land by position: the first result row fills the grid row at the reader's
            // first index. Value gets Default_Title and AuxValue gets ShowTitle.
            var reader = Functions.GetTBReader("Select Properties_s.Default_Title,Properties_s.ShowTitle From Properties_s LEFT JOIN Report_s ON Properties_s.ID=Report_s.CardCondition WHERE Report_s.ID=" + CurrentGuide + " ORDER BY Report_s.ID DESC", DataAccessingType.News);
            while (reader.Read())
            {
                gridReports.Cells[reader.CurrentRowIndex, "BlckCrd_ReportTitle"].Value = reader["Default_Title"];
                gridReports.Cells[reader.CurrentRowIndex, "BlckCrd_ReportTitle"].AuxValue = reader["ShowTitle"];
            }
        }

        private void btnAddReports_Click(object sender, System.EventArgs e)
        {
            // Shares the shape of AddSections. The report ID and the ShowTitle from
            // items.Properties repeat on every added row, and each item supplies only the report
            // title's Value and AuxValue.
            var items = new FindControlInForm(true).ShowMe();
            if (items.Accepted)
            {
                foreach (StringAndObjectCollection item in items)
                {
                    int rowIndex = gridReports.Rows.Add().Index;
                    gridReports["BlckCrd_SectionID", rowIndex] = items.Properties["IDcom"];
                    gridReports["BlckCrd_SectionTitle", rowIndex] = items.Properties["ShowTitle"];
                    gridReports.Cells[rowIndex, "BlckCrd_ReportTitle"].AuxValue = item["ShowTitle"];
                    gridReports.Cells[rowIndex, "BlckCrd_ReportTitle"].Value = item["Default_Title"];
                }
            }
        }

        /// <summary>
        /// ReportTitle's AuxValue (ShowTitle) goes to SectionID and its Value (Default_Title) goes
        /// to Tag, in the BlockCards row with the same key.
        /// </summary>
        private void gridReports_RowSaved(
            Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender,
            Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e
        )
        {
            string query = "Update BlockCards Set SectionID=" + QuoteText(gridReports.Cells[e.RowIndex, "BlckCrd_ReportTitle"].AuxValue) + ", Tag= " + QuoteText(gridReports.Cells[e.RowIndex, "BlckCrd_ReportTitle"].Value) + " Where ID=" + e.RowKey;
            Functions.ExcuteThis(query);
        }

        private void gridReports_RowLoaded(
            Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender,
            Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e
        )
        {
        }

        private void btnAddCardList_Click(object sender, System.EventArgs e)
        {
        }
    }
}
