using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;

namespace Dalratra.Controls.XtraControls.XtrRibbon
{
    /// <summary>
    /// RibbonTools has static methods to quckly Add Tab, Group and buttons inside the Ribbon Control
    /// </summary>
    public static class RibbonTools
    {
        #region Ribbon Methods
        /// <summary>
        /// Add Ribbon Tab to the Modules Ribbon
        /// </summary>
        /// <param name="TbName">Tab Name</param>
        /// <param name="TbTerm">Tab Term in Database</param>
        /// <param name="Ix">Position In Tabs</param>
        /// <returns>ObdavoRibbonTabPage instance added</returns>
        public static Dalratra.Controls.Ribbon.ObdavoRibbonTabPage AddRibbonTab(string TbName, string TbTerm, int Ix)
        {
            Dalratra.Controls.Ribbon.ObdavoRibbonTabPage Ribtb = new Dalratra.Controls.Ribbon.ObdavoRibbonTabPage();
            Ribtb.Name = TbName;
            Ribtb.ForDatabase = true;
            Ribtb.OverflowButtonVisible = false;
            Ribtb.Word = TbTerm;
            // The tab is inserted at position Ix among the main form's ribbon tabs rather than
            // appended. Only the term Word is stored; no caption text is set here.
            Launcher.ProgramEntry.MainForm.RbMain.Tabs.Insert(Ix, Ribtb);
            return Ribtb;
        }

        /// <summary>
        /// Add Ribbon Group inside Ribbon Tab
        /// </summary>
        /// <param name="TbName">Group Name</param>
        /// <param name="TbTerm">Term in Database</param>
        /// <param name="Tb">ObdavoRibbonTabPage to add to it this group</param>
        /// <returns>ObdavoRibbonGroup added</returns>
        public static Dalratra.Controls.Ribbon.ObdavoRibbonGroup AddRibbonGroup(string TbName, string TbTerm, ref Dalratra.Controls.Ribbon.ObdavoRibbonTabPage Tb)
        {
            Dalratra.Controls.Ribbon.ObdavoRibbonGroup Ribgr = new Dalratra.Controls.Ribbon.ObdavoRibbonGroup();
            Ribgr.Name = TbName;
            Ribgr.Word = TbTerm;
            // The group caption is translated from its term at creation time, unlike the tab and
            // the button, which only receive Word.
            Ribgr.Text = ProgramLanguage.Term(Ribgr.Word);
            // Tb is passed by ref but only read; the new group becomes one of its child controls.
            Tb.Controls.Add(Ribgr);
            return Ribgr;
        }

        /// <summary>
        /// Add Ribbon Button inside Ribbon Group
        /// </summary>
        /// <param name="Gr">ObdavoRibbonGroup as parent for this Button</param>
        /// <param name="BtName">Button Name</param>
        /// <param name="BtTerm">Term in Database</param>
        /// <param name="BtCommand">Programming Command to run by this button</param>
        /// <param name="BtFor">Command belongs to type of people</param>
        /// <param name="BtIcon">Button Icon</param>
        /// <returns>ObdavoButton Added</returns>
        public static Dalratra.Controls.Ribbon.ObdavoButton AddRibbonButton(ref Dalratra.Controls.Ribbon.ObdavoRibbonGroup Gr, string BtName, string BtTerm, string BtCommand, Dalratra.Controls.Ribbon.CommandType BtFor, System.Drawing.Image BtIcon)
        {
            Dalratra.Controls.Ribbon.ObdavoButton Ribbt = new Dalratra.Controls.Ribbon.ObdavoButton();
            Ribbt.Name = BtName;
            Ribbt.Word = BtTerm;
            Ribbt.MyCommand = BtCommand;
            Ribbt.CommandType = BtFor;
            Ribbt.Image = BtIcon;
            // No caption text is set here. The button carries its term, the command string and the
            // command type, and is added to the group Gr.
            Gr.Controls.Add(Ribbt);
            return Ribbt;
        }
        #endregion
    }
}
