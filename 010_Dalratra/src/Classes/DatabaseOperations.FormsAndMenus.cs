/*
 * Manages the main window's MDI child forms and rebuilds parts of the ribbon (notes, borrow
 * buttons, workflows) from database queries, and resets the shell when a database is closed. The
 * Load methods share one pattern: query a table through Functions.GetTable, clear the target
 * container on ProgramEntry.MainForm, add one control per row, then show the container only if it
 * ended up with controls. The group filtering they use reads Statics.IsAdminGroup and
 * Statics.CurrentGroup, which CloseCurrentDatabase resets to false and "" along with the rest of
 * the session.
 */
using System;

using System.Collections.Generic;

using System.Data;



using Dalratra.Properties;

using Dalratra.Forms;

using System.Windows.Forms;

using Dalratra.Controls.Ribbon;

using Launcher;

using CommandType = Dalratra.Controls.Ribbon.CommandType;



namespace Dalratra.Classes

{
    public partial class DatabaseOperations

    {

        /// <summary>
        /// Calls LoadAth on every child control of the menu, without stopping at the first success,
        /// and returns true if at least one call returned true; an empty menu gives false.
        /// </summary>
        private static bool UpdateMenuControls(ObdavoApplicationMenu menu)

        {

            bool hasControls = false;

            foreach (Control item in menu.Controls)

            {

                if (LoadAth(item))

                    hasControls = true;

            }

            return hasControls;

        }

        /// <summary>
        /// Does nothing until the program has finished loading. The first loop walks a snapshot
        /// list of the MDI children, so closing forms does not disturb the enumeration. The second
        /// pass reads the children again and closes any left that have a non-null Parent.
        /// </summary>
        public static void CloseOpendForms()

        {

            if (ProgramProperties.ProgramLoaded)

            {

                foreach (Form frm in new List<Form>(ProgramEntry.MainForm.MdiChildren))

                    frm.Close();

                foreach (Form frm in GetFilteredForms())

                    if (frm.Parent != null)

                        frm.Close();

            }

        }

        /// <summary>
        /// Matching ignores case because both sides are upper-cased, so "frmmain" finds a form
        /// named "FrmMain". All MDI children are searched, every match is returned, and the list is
        /// empty when none match.
        /// </summary>
        public static List<Form> FindForms(string FormName)

        {

            FormName = FormName.ToUpper();

            List<Form> fmrs = new List<Form>();

            foreach (Form frm in GetForms(true))

                if (FormName.Equals(frm.Name.ToUpper()))

                    fmrs.Add(frm);

            return fmrs;

        }

        private static List<Form> GetFilteredForms()

        {

            return GetForms(false);

        }

        /// <summary>
        /// With GetAll true every MDI child is returned; with false only children whose Parent is
        /// not null.
        /// </summary>
        private static List<Form> GetForms(bool GetAll)

        {

            List<Form> frms = new List<Form>();

            foreach (Form item in ProgramEntry.MainForm.MdiChildren)

                if (GetAll || item.Parent != null)

                    frms.Add(item);

            return frms;

        }

        /// <summary>
        /// Minimizes only children whose Parent is null, the opposite set to the one
        /// GetFilteredForms returns.
        /// </summary>
        public static void MinimizeOpendForms()

        {

            if (ProgramProperties.ProgramLoaded)

                foreach (Form item in ProgramEntry.MainForm.MdiChildren)

                    if (item.Parent == null)

                        item.WindowState = FormWindowState.Minimized;

        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Neil becomes O''Neil; null is returned unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)

        {

            return value == null ? null : value.Replace("'", "''");

        }

        /// <summary>
        /// Returns true only when every step completes. An exception at any step skips the
        /// remaining steps and returns false, so the window can be left partly reset.
        /// </summary>
        public static bool CloseCurrentDatabase()

        {

            try

            {

                MatchingTools.Clear();

                CloseOpendForms();



                // Every control in RbMain is cast to ObdavoRibbonTabPage. Any other control type
                // throws here and the method returns false.
                foreach (ObdavoRibbonTabPage item in ProgramEntry.MainForm.RbMain.Controls)

                    if (item.ForDatabase)

                        item.Visible = false;

                ProgramEntry.MainForm.RbMain.ActiveTab = ProgramEntry.MainForm.RbTpOptions;

                // The logout statement runs only when a user name is set. It must
                // come before the connection closes and before CurrentUser is cleared, since it
                // reads both.
                if (Statics.CurrentUser.Length > 0)

                    Functions.ExcuteThis(string.Format(Resources.UsersTblLogout, EscapeSqlText(Statics.CurrentUser)));

                Functions.ExcuteThis(Resources.CloseDbOperation);

                // The connection is closed only after both statements above have run on it.
                Statics.DataConnection.Close();

                ProgramEntry.MainForm.LpUsr.Text = "";

                ProgramEntry.MainForm.GrDateGroup.Visible = false;

                ProgramEntry.MainForm.RbtClose.Visible = false;

                ProgramEntry.MainForm.BtTools.Visible = false;

                ProgramEntry.MainForm.CTGRqUpdate.Visible = false;

                ProgramEntry.MainForm.MnuEmport_Export.Visible = false;

                ProgramEntry.MainForm.DrpTemplates.Visible = false;

                ProgramEntry.MainForm.BtBackupDatabase.Visible = false;

                ProgramEntry.MainForm.RbTpOptions.Visible = true;

                ProgramEntry.MainForm.Text = ProgramProperties.ProgamName;

                Voids.Setlanguage(ProgramProperties.Language);

                Statics.CurrentUser = "";

                Statics.CurrentGroup = "";

                DatabaseVoids.CloseMainPage();

                DatabaseProperties.dfrmt = Resources.dfrmt;

                DatabaseProperties.sdfrmt = Resources.sdfrmt;

                // Ready is raised after the date formats are reset to their resource defaults, so
                // handlers see the reset values.
                ProgramEntry.RaiseReady();

                Statics.ShortCuts.Clear();

                Statics.DataShortCuts.Clear();

                ProgramEntry.MainForm.MnPic.Image = null;

                ProgramEntry.MainForm.MnPic.Visible = false;

                ProgramEntry.MainForm.AppMenu.Visible = false;

                ProgramEntry.MainForm.formMainSearch1.ResetText();

                DatabaseProperties.ProgramMessages.Clear();

                ProgramEntry.MainForm.LpUsr.Visible = false;

                ProgramEntry.MainForm.LplDb.Visible = false;

                // The chained assignment sets IsAdminGroup to false and hides the data settings
                // group with that same value.
                ProgramEntry.MainForm.GrDataSittings.Visible = Statics.IsAdminGroup = false;

                DatabaseProperties.ClearProperties();

                return true;

            }

            catch (Exception)

            {

                return false;

            }

        }

        public static void LoadNotePaper()

        {

            ProgramEntry.MainForm.TbNotes.Controls.Clear();

            DataTable ptbl;

            // The view name for index 25 is used as the table prefix of every column in the
            // non-admin query below.
            string view = DatabaseValues.GroupOperations.GetViewName(25);

            // Admins get a fixed script. Other users get a built query whose WHERE accepts rows
            // with no GroupNo, rows whose GroupNo equals the current group (quote-escaped), and
            // the further date and data-state conditions taken from resources.
            if (Statics.IsAdminGroup)

                ptbl = Functions.GetTable(Resources.ValidNoteViewScript, DataAccessingType.Serial);

            else

                ptbl = Functions.GetTable(Resources.SelectFrom + view + Resources._S + Resources.Where + view + @".[GroupNo] Is Null " +

                    Resources.Or + view + @".[GroupNo] = '" + EscapeSqlText(Statics.CurrentGroup) + "' Or " + view + Resources.PerUser + Resources.Between + Resources.cDate + Resources.And + view + @".[To]" +

                    Resources.Between + Resources.cDate + Resources.And + Resources.NotDataState + view + ".[" + Resources.colDataState + ']', DataAccessingType.Serial);

            ProgramEntry.MainForm.TbNotes.Controls.Clear();

            string tooltip = Translator.Term(Resources.NotesToolTip);

            // With no table the method returns with TbNotes emptied and its Visible state left as
            // it was.
            if (ptbl == null)

                return;

            DataView dv = new DataView(ptbl);

            // Rows are read through a DataView so controls are added in the order of the ByDate
            // sort expression, not in the table's row order.
            dv.Sort = Resources.ByDate;

            foreach (DataRowView rowView in dv)

            {

                DataRow item = rowView.Row;

                Control ctrl = CreateCommandControl(item, ptbl, Resources.colNote, Resources.colDate, CommandType.NotePaper, Resources.NotepaperS, Resources.Notepaper, tooltip);

                // A row for which CreateCommandControl returns null gets no control.
                if (ctrl != null)

                    ProgramEntry.MainForm.TbNotes.Controls.Add(ctrl);

            }

            ProgramEntry.MainForm.TbNotes.Visible = (ProgramEntry.MainForm.TbNotes.Controls.Count > 0);

        }

        public static void LoadBorrowBills()

        {

            DataTable ptbl;

            // Admins use a fixed script read with the Scaler access type. Others get a query on
            // the codes whose enabled, manager and group codes fall between Minimum and Maximum
            // and whose group matches the current group through LIKE.
            if (Statics.IsAdminGroup)

                ptbl = Functions.GetTable(Resources.ShorutOutTableScript, DataAccessingType.Scaler);

            else

                ptbl = Functions.GetTable(Resources.Select + Resources.colCode + Resources.From + Resources.HomeCode +

                    Resources.Where + Resources.colEnabled + Resources.Between + Resources.Minimum + Resources.And + Resources.Maximum + Resources.And + Resources.ManegerCode +

                    Resources.Between + Resources.Minimum + Resources.And + Resources.Maximum + Resources.And + Resources.GroupsCode + Resources.Between + Resources.Minimum +

                    Resources.And + Resources.Maximum + Resources.And + Resources.cGroup + Resources.Like + Resources.QTSimple + EscapeSqlText(Statics.CurrentGroup) + Resources.QTSimple + "; ", DataAccessingType.Adapter);

            ProgramEntry.MainForm.RbBorrow.Controls.Clear();

            foreach (DataRow item in ptbl.Rows)

            {

                ObdavoButton myButton = new ObdavoButton();

                myButton.CommandType = CommandType.Borrow;

                myButton.LargeImage = Resources.BtBorrow;

                myButton.SmallImage = Resources.BtBorrow;

                // The button's command is the row's code, stored as text.
                myButton.MyCommand = item[Resources.colCode].ToString();

                // Each language prefers its own name column and falls back to the other when that
                // one is empty. In the first language a row with colNam "" and colEnam "Loan" gets
                // the text "Loan".
                if (!ProgramLanguage.IsSecondLang)

                {

                    myButton.Text = item[Resources.colNam].ToString();

                    if (myButton.Text.Length == 0)

                        myButton.Text = item[Resources.colEnam].ToString();

                }

                else

                {

                    myButton.Text = item[Resources.colEnam].ToString();

                    if (myButton.Text.Length == 0)

                        myButton.Text = item[Resources.colNam].ToString();

                }

                ProgramEntry.MainForm.RbBorrow.Controls.Add(myButton);

            }

            // The borrow group is shown only when at least one row produced a button.
            ProgramEntry.MainForm.RbBorrow.Visible = (ProgramEntry.MainForm.RbBorrow.Controls.Count > 0);

        }

        public static void LoadWorkFlows()

        {

            // Unlike the other loaders, workflows use the same query for admins and other users.
            DataTable ptbl = Functions.GetTable(Resources.WorkflowScript, DataAccessingType.Serial);

            ProgramEntry.MainForm.GrWorkFlows.Controls.Clear();

            // The group is hidden before it is refilled, so it stays hidden when no control is
            // added.
            ProgramEntry.MainForm.GrWorkFlows.Visible = false;

            string tooltip = Translator.Term(Resources.WorkflowsToolTip);

            DataView dv = new DataView(ptbl);

            dv.Sort = Resources.ByDate;

            foreach (DataRowView rowView in dv)

            {

                DataRow item = rowView.Row;

                Control ctrl = null;

                ctrl = CreateCommandControl(item, ptbl, Resources.colText, Resources.colEnam, CommandType.Workflow, Resources.Pic118, Resources.Pic118, tooltip, "");

                if (ctrl != null)

                    ProgramEntry.MainForm.GrWorkFlows.Controls.Add(ctrl);

            }

            ProgramEntry.MainForm.GrWorkFlows.Visible = (ProgramEntry.MainForm.GrWorkFlows.Controls.Count > 0);

        }

    }

}
