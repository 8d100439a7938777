/*
 * Agent guide form built on the shared tree view, with agent groups as its tree. Handlers are
 * attached on FormLoaded. Before a grid row is updated, RowWillBeUpdated checks the row's agent
 * and may ask the user a yes/no question, storing the answer in changeDefaultDiscount. After the
 * save, RowSaved reads that flag, clears it, and runs a command built from the row's two cells.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Data;
using System.Windows.Forms;

using Dalratra.Controls.EnterData;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;
namespace Dalratra.Forms.ViewData
{
    public class AgentsGuide : DataTreeView
    {
        /// <summary>
        /// Links the two row events: set by the pre-update check and cleared after the save.
        /// </summary>
        private bool changeDefaultDiscount;
        private IContainer components = null;
        public AgentsGuide()
        {
            changeDefaultDiscount = false;
            components = null;
            InitializeComponent();
        }

        private void AgentsGuide_FormLoaded(object sender, EventArgs e)
        {
            EGMain.RowWillBeUpdated += new CancelRowEventHandler(EGMain_RowWillBeUpdated);
            EGMain.RowSaved += new RowEventHandler(EGMain_RowSaved);
        }
        private void EGMain_RowSaved(object sender, RowEventArgs e)
        {
            if (changeDefaultDiscount)
            {
                // Cleared before the command runs, so an exception from it cannot carry the answer
                // over to a later row.
                changeDefaultDiscount = false;
                // Quotes are doubled so cell text cannot close the literal; O'Neil becomes
                // O''Neil.
                string[] q = new string[] { "AgentsPermissionsDefault", 
            Functions.CString(EGMain[1, e.RowIndex]).Replace("'", "''"), 
            "||", 
            Functions.CString(EGMain[2, e.RowIndex]).Replace("'", "''"),
            Key.KeySeperator };
                Functions.ExcuteThis(string.Concat(q));
            }
        }
        private void EGMain_RowWillBeUpdated(object sender, CancelRowEventArgs e)
        {
            string s = Functions.CString(EGMain[1, e.RowIndex]);
            string h = Functions.CString(EGMain[2, e.RowIndex]);

            // With no agent ID in column 2, no query runs and the flag is left unchanged.
            if (Functions.NoText(h)) return;
            if (s == Functions.GetString(
                @"SELECT [AgentUserName] FROM [Agents] WHERE 
                ([AgentID]='" + h.Replace("'", "''") + @"' AND [AgentDeleted]<>1)", DataAccessingType.OneRecord))
            {
                // The prompt appears only for exactly one default credit row; a count of zero or
                // two leaves the flag unchanged.
                if (Functions.GetNumber(
                @"SELECT COUNT(*) FROM [TransAgentsCredit] WHERE 
                [TransAgentID]='" + h.Replace("'", "''") + @"' AND [TransAgentsCreditDefault]=1", 
                DataAccessingType.OneRecord) == 1)
                    changeDefaultDiscount = Functions.BooleanMessegeYesNo("تغيير الخصم الافتراضى للعميل");
            }
        }
        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
        /// <summary>
        /// Adds nine rows from new default patterns and attaches the FormLoaded handler that wires
        /// the grid events.
        /// </summary>
        private void InitializeComponent()
        {
            iGRowPattern iGRowPattern1 = new iGRowPattern();
            iGRowPattern iGRowPattern2 = new iGRowPattern();
            iGRowPattern iGRowPattern3 = new iGRowPattern();
            iGRowPattern iGRowPattern4 = new iGRowPattern();
            iGRowPattern iGRowPattern5 = new iGRowPattern();
            iGRowPattern iGRowPattern6 = new iGRowPattern();
            iGRowPattern iGRowPattern7 = new iGRowPattern();
            iGRowPattern iGRowPattern8 = new iGRowPattern();
            iGRowPattern iGRowPattern9 = new iGRowPattern();
            iGCellPattern iGCellPattern1 = new iGCellPattern();
            iGCellPattern iGCellPattern2 = new iGCellPattern();
            iGCellPattern iGCellPattern3 = new iGCellPattern();
            iGCellPattern iGCellPattern4 = new iGCellPattern();
            iGCellPattern iGCellPattern5 = new iGCellPattern();
            iGCellPattern iGCellPattern6 = new iGCellPattern();
            iGCellPattern iGCellPattern7 = new iGCellPattern();
            iGCellPattern iGCellPattern8 = new iGCellPattern();
            iGCellPattern iGCellPattern9 = new iGCellPattern();

            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();

            this.EGMain.DefaultRow.Visible = true;
            this.EGMain.DefaultCol.Width = 20;

            iGRowCollection rows = EGMain.Rows; iGRowPattern[] 
            rowPatterns = new iGRowPattern[] { iGRowPattern1, iGRowPattern2, iGRowPattern3, iGRowPattern4, iGRowPattern5, iGRowPattern6, iGRowPattern7, iGRowPattern8, iGRowPattern9 }; iGCellPattern[] 
            cellPatterns = new iGCellPattern[] { iGCellPattern1, iGCellPattern2, iGCellPattern3, iGCellPattern4, iGCellPattern5, iGCellPattern6, iGCellPattern7, iGCellPattern8, iGCellPattern9 }; rows.AddRange(rowPatterns, cellPatterns);
            this.EGMain.TreeLines.Color = System.Drawing.SystemColors.WindowText;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 469);
            this.Name = "AgentsGuide";
            this.SearchFields = "94,95";
            this.TreeType = TvType.AgentsGroups;
            this.Word = "xman";

            this.FormLoaded += new EventHandler(AgentsGuide_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
