#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;

#endregion Using Directives

namespace Dalratra.Forms.ViewData
{
    /// <summary>
    /// Data Grid.
    /// </summary>
    public class XtrProjectsGuide : XtrDataTreeView
    {
        // The guide's column and query names; the code does not show their values, each holds its own name.
        private const string MainSrvColumn = "MainSrvColumn";
        private const string IgnoreChar = "IgnoreChar";
        private static class MainFieldColumn { public const string ColumnName = "ColumnName"; }
        private static class Description { public const string DescriptionMeaning = "DescriptionMeaning"; public const string CodeMeaning = "CodeMeaning"; }
        private static class XtrBasic { public const string ProjectsQuery = "ProjectsQuery"; }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        #region Constructions and Destructions

        /// <summary>
        /// Constructor.
        /// </summary>
        public XtrProjectsGuide()
        {
            // Required designer variable.
            components = null;

            InitializeComponent();

            extraFilter = MainSrvColumn;

            // Columns, menu items and handlers are added when the form loads, not in the
            // constructor.
            FormWillBeLoad += new EventHandler(When_Form_is_Load);
        }

        /// <summary>
        /// When the Form Will Be load, will customize it.
        /// </summary>
        /// <param name="sender">System Object.</param>
        /// <param name="e">Event Arguments.</param>
        private void When_Form_is_Load(object sender, EventArgs e)
        {
            mainGrid.SaveinTable = MainSrvColumn;

            if (DatabaseProperties.CurrentUser.LockProjects)
                mainGrid.CustomShowSource = DatabaseValues.DefaultSearchSource(ICardType.ProjectsAllWithMain);

            mainGrid.MainField = MainFieldColumn.ColumnName;
            //This shoud be before filling the grid
            if (DatabaseProperties.CurrentUser.LockProjects)
                mainGrid.CustomShowSource = XtrBasic.ProjectsQuery;
            //Card type for New Field.
            CardType = ICardType.ProjectsAllWithMain;

            //Create a new column in the DataBase and in the DataGridView

            mainGrid.AddTextColumn(MainSrvColumn, Translator.Term("Main"), 100, true, true);
            mainGrid.AddTextColumn(MainFieldColumn.ColumnName, Translator.Term(Description.DescriptionMeaning), 100, true, true);
            mainGrid.AddTextColumn(Description.CodeMeaning, Translator.Term(Description.CodeMeaning), 100, false);

            mainGrid.AddSearchColumn("Client", "ClientName", false, ICardType.NormalAccounts);
            mainGrid.AddTextColumn("Budgeted", Translator.Term("Budgeted"), 100, false);
            mainGrid.AddTextColumn(IgnoreChar + "Budgeted", Translator.Term("Ignore Budgeted"), 100, false);
            mainGrid.AddTextColumn("StartDate", Translator.Term("StartDate"), 100, false);
            mainGrid.AddTextColumn("ExpiryDate", Translator.Term("ExpiryDate"), 100, false);
            mainGrid.AddTextColumn("Remarks", Translator.Term("Remarks"), 100, false);
            mainGrid.AddSearchColumn(MainFieldColumn.ColumnName, Translator.Term(Description.DescriptionMeaning), false, ICardType.Projects);

            // Call this Event when the system want a new project code.
            NewCodeNeeded += new IntAndStringEventHandler(When_Need_New_Code);

            // This runs after every column has been added, so all of them are present when the
            // ignored fields are removed.
            FormOperations.StaticForms.RemoveIgnoredFields(this, CnDatabase.GeneralVariablesCardCode);

            treeGrid.AddMenuItem("R4ND.Programs.Projects.GeneralLedger", Translator.Term("GeneralLedger")).Click += delegate
            {
                // The key is read when the menu item is clicked. An empty key means no project is
                // selected, so nothing opens.
                if (GetCurrentKey().Length > 0)
                    Create_General_Ledger(GetCurrentKey());
            };
        }

        /// <summary>
        /// We use the Same Report.
        /// </summary>
        /// <param name="forText">The Project Code to Open</param>
        private void Create_General_Ledger(string forText)
        {
            var myForm = DatabaseVoids.RunCommand(ICardType.GeneralLedger, "");
            // The "is" test is false for null or any other form type. The project filter is set
            // before RunCommand(1) only when a general ledger report is returned, so that report
            // opens already filtered.
            if (myForm is Reports.GeneralLadgerXtr)
            {
                ((Reports.GeneralLadgerXtr)myForm).SrhProject.Value = forText;
                ((Reports.GeneralLadgerXtr)myForm).RunCommand(1);
            }
        }

        /// <summary>
        /// Given New Project code
        /// </summary>
        /// <param name="e">Event Arguments.</param>
        private void When_Need_New_Code(IntAndStringEventArgs e)
        {
            // The new code is built from the selected project's key and e.ForInt, and is handed
            // back to the raiser through e.ForText.
            e.ForText = DatabaseValues.NewProjectCode(GetCurrentKey(), e.ForInt);
        }

        #endregion // Constructions and Destructions

        /// <summary>
        /// Required method for Designer support
        /// Do not modify the contents of this method
        /// with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Errp.BeginInit();
            SuspendLayout();
            //
            //XtrProjectsGuide
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(672, 469);
            MinimumSize = new Size(600, 450);
            Name = "XtrProjectsGuide";
            Text = "XtrProjectsGuide";
            Word = "XtrProjectsGuide";
            Errp.EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The constructor sets components to null and InitializeComponent never assigns it, so
            // this branch only runs if other designer code creates it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base form is always disposed, whether or not components exists.
            base.Dispose(disposing);
        }
    }
}
