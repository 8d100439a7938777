/*
 * Builds a branch guide on the tree/grid data view. The constructor runs designer setup and
 * subscribes to FormWillBeLoad. At load, the grid is set to save into the Branches table with Main
 * as the parent field, and its columns are added. A new-code handler and a general ledger menu
 * item are also hooked up at that point. The menu item opens a general ledger run filtered by the
 * selected branch key.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.Reports;
using Dalratra.Properties;
using Dalratra.Forms.InheritsXtra;

#endregion

namespace Dalratra.Forms.ViewData
{
    /// <summary>
    /// Summary description for XtrBranchsGuide.
    /// </summary>
    public class XtrBranchsGuide : XtrDataTreeView
    {
        /// <summary>
        /// Disposed in Dispose; the designer code shown never assigns it, so it stays null.
        /// </summary>
        private IContainer components = null;

        public XtrBranchsGuide()
        {
            InitializeComponent();
            extraFilter = "Branch";
            
           // Grid and column setup wait for FormWillBeLoad rather than running in the constructor.
           FormWillBeLoad += XtrBranchsGuide_FormWillBeLoad;
        }

        private void XtrBranchsGuide_FormWillBeLoad(object c, EventArgs e)
        {
            mainGrid.SaveinTable = "Branches";
            mainGrid.MainField = "Main";
            // Only users with LockBranches get a custom show source, built for the same card type
            // that CardType is set to below.
            if (DatabaseProperties.CurrentUser.LockBranches)
            {
                mainGrid.CustomShowSource = DatabaseValues.DefaultSearchSource(ICardType.BranchesAllWithMain);
                mainGrid.CustomShowSource = DatabaseValues.DefaultSearchSource(ICardType.BranchesAllWithMain);
            }
            
            CardType = ICardType.BranchesAllWithMain;

            mainGrid.AddTextColumn("Branch", Translator.Term("Branch No"), 100, true, true);
            mainGrid.AddTextColumn("BranchName", Translator.Term("Branch Name"), 100, true, true);
            mainGrid.AddTextColumn("Address", Translator.Term("Address"), 100, false);
            mainGrid.AddTextColumn("City", Translator.Term("City"), 100, false);
            mainGrid.AddTextColumn("State", Translator.Term("State"), 100, false);

            // Branches are looked up through this search column, and MainField names this column,
            // so each branch can point to a main branch.
            mainGrid.AddSearchColumn("Main", Translator.Term("Main Branch"), false, ICardType.Branches);

            NewCodeNeeded += XtrBranchsGuide_NewCodeNeeded;

            FormOperations.StaticForms.RemoveIgnoredFields(this, "UserFlags");

            treeGrid.AddMenuItem("repGeneralLedgerToolStripMenuItem", Translator.Term("Open General Ledger")).Click += OpenGeneralLedgerMenuItem_Click;
        }

        void OpenGeneralLedgerMenuItem_Click(object c, EventArgs e)
        {
            // An empty key means no row is selected, and nothing opens.
            if (this.GetCurrentKey().Length > 0) this.ShowGeneralLedger(this.GetCurrentKey());
        }
        
        private void ShowGeneralLedger(string c)
        {
            // The branch filter is set and RunCommand(1) is run only when the returned object is a
            // GeneralLadgerXtr; otherwise the click does nothing.
            object e = DatabaseVoids.RunCommand(ICardType.GeneralLedger, "");
            if (e is GeneralLadgerXtr)
            {
                ((GeneralLadgerXtr) e).SrhBranch.Value = c;
                ((GeneralLadgerXtr) e).RunCommand(1);
            }
        }

        /// <summary>
        /// When new code is requested the information is sent.
        /// </summary>
        /// <param name="e">The provided information</param>
        private void XtrBranchsGuide_NewCodeNeeded(IntAndStringEventArgs e)
        {
            // The code is built from the current key and e.ForInt, then written back to e.ForText
            // for the caller.
            e.ForText = DatabaseValues.NewBranchCode(this.GetCurrentKey(), e.ForInt);
        }

        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit dispose; base.Dispose runs in both
            // cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)(Errp)).BeginInit();
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(672, 469);
            Font = new System.Drawing.Font("Verdana", 8.5F);
            MinimumSize = new System.Drawing.Size(600, 450);
            Name = "BranchesTreeViewBlank";
            Text = "Branches";
            Word = "Branches";
            ((ISupportInitialize)(Errp)).EndInit();
            ResumeLayout(false);

        }
        #endregion
    }
}
