/*
 * Builds the main form's quick-command buttons from the acc_QuickCommands table and reruns the
 * data-dependent loaders after a language change. It keeps a recent-database list in the current
 * user's registry and decides which ribbon tabs, groups, commands and drop-downs are visible.
 * LoadQuickCommands reads the rows, sorts them by Word and passes each row to
 * CreateCommandControl. FindMainCommand and FindTabDropDownCommand search a ribbon tab and its
 * nested drop-downs depth-first and return a copy made by TransferButton. LoadMenuStripItems
 * starts the recursive LoadAth pass, where each container's visibility comes from the results of
 * its children.
 */
namespace Dalratra.Classes
{
    using Elegant.Ui;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using Dalratra.Controls.Ribbon;
    using Dalratra.Forms.Tools;
    using CommandType = Dalratra.Controls.Ribbon.CommandType;

    public partial class DatabaseOperations
    {
        public static void LoadQuickCommands()
        {
            // With an empty OptionGuide the rows are matched on the [القسم] column against the
            // current user name; otherwise they are matched on Guid. Both values are escaped with
            // SqlText.
            string strWhere = Functions.NoText(DatabaseProperties.CurrentUser.OptionGuide) ? "[القسم] = '" + SqlText(Statics.CurrentUser) + "'" : "[Guid] = '" + SqlText(DatabaseProperties.CurrentUser.OptionGuide) + "'";
            // The panel is cleared before the query, so calling this again rebuilds the buttons
            // instead of adding duplicates.
            Launcher.ProgramEntry.MainForm.RdCustomButtons.Controls.Clear();
            // Besides the filter above, the query also returns rows whose Username is DEFAULT, the
            // current user, null or empty.
            DataTable myTable = Functions.GetTable("Select Text,Icon32,Icon16,Username,Word,ButtonType,Oper,QuickFormName from acc_QuickCommands Where " + strWhere + " or Username = \'DEFAULT\' or Username = \'" + SqlText(Statics.CurrentUser) + "\' OR Username Is Null or Username = \'\' Order By SN", DataAccessingType.OleDB);
            if (myTable == null) return;
            DataView dv = new DataView(myTable);
            // Sorting by Word replaces the SQL order by SN, so the buttons follow Word. ToTable
            // returns the rows in that sorted order.
            dv.Sort = "Word ASC";
            foreach (DataRow row in dv.ToTable().Rows)
            {
                // When CreateCommandControl returns null for a row, that row adds no button.
                Control myButton = CreateCommandControl(row, myTable, "", "", CommandType.QuickCommand, null, null, "");
                if (myButton != null)
                    Launcher.ProgramEntry.MainForm.RdCustomButtons.Controls.Add(myButton);
            }
            // The panel is visible only when at least one button was added.
            Launcher.ProgramEntry.MainForm.RdCustomButtons.Visible = Launcher.ProgramEntry.MainForm.RdCustomButtons.Controls.Count > 0;
        }

        private static string SqlText(string Value)
        {
            // Doubles each single quote so the value can sit inside a SQL string literal, for
            // example O'Neil becomes O''Neil. A null value becomes empty.
            return (Value ?? string.Empty).Replace("'", "''");
        }

        private static ObdavoButton FindMainCommand(int TabNumber, string Command)
        {
            // An empty command returns null without searching.
            if (Command.Length == 0) return null;

            // A tab index past the end returns null instead of failing on the indexer.
            if (TabNumber < Launcher.ProgramEntry.MainForm.RbMain.Tabs.Count)
            {
                // The foreach casts every control on the tab to ObdavoRibbonGroup, so a tab's
                // direct children are expected to be groups.
                foreach (ObdavoRibbonGroup ribbgrp in Launcher.ProgramEntry.MainForm.RbMain.Tabs[TabNumber].Controls)
                {
                    foreach (Control myCtr in ribbgrp.Controls)
                    {
                        if (myCtr is ObdavoButton)
                        {
                            if (((ObdavoButton)myCtr).MyCommand == Command)
                            {
                                // A WinForms control has only one parent, so returning a copy
                                // leaves the ribbon's own button in place when the result is added
                                // elsewhere.
                                ObdavoButton obdavoButton = TransferButton(((ObdavoButton)myCtr));
                                return obdavoButton;
                            }
                        }
                        else if (myCtr is DropDown) 
                        {
                            // Drop-downs are searched recursively, and the first match in control
                            // order is returned.
                            Control myTmpDrpDwn = FindTabDropDownCommand(Command, (DropDown)myCtr);
                            if (myTmpDrpDwn != null)
                                return (ObdavoButton)myTmpDrpDwn;

                        }
                    }
                }
            }
            return null;
        }

        private static ObdavoButton FindTabDropDownCommand(string Command, DropDown DrpDwn) 
        {

            if (DrpDwn.Popup != null)
            {
                PopupMenu pm;
                if(DrpDwn.Popup is ApplicationMenuRightPanePopupMenu)
                     pm= (ApplicationMenuRightPanePopupMenu)DrpDwn.Popup;
                    else
                     pm= (PopupMenu)DrpDwn.Popup;

                if (pm.Controls.Count > 0)
                {
                    foreach (Control myCtr in pm.Controls)
                    {
                        if (myCtr is ObdavoButton)
                        {
                            if (((ObdavoButton)myCtr).MyCommand == Command)
                            {
                                ObdavoButton obdavoButton = TransferButton(((ObdavoButton)myCtr));
                                return obdavoButton;
                            }
                        }
                        else if (myCtr is DropDown)
                        {
                            // Nested drop-downs are searched depth-first, so a match inside one
                            // returns before later siblings are checked.
                            Control myTmpDrpDwn = FindTabDropDownCommand(Command, (DropDown)myCtr);
                            if (myTmpDrpDwn != null)
                                return (ObdavoButton)myTmpDrpDwn;

                        }
                    }


                }
            }
            return null;
        }

        /// <summary>
        /// Copies the command, command type, Word, Text, RelatedObject and both images. Tag,
        /// Visible and event handlers are not copied, so LoadAth leaves the copy's visibility
        /// unchanged.
        /// </summary>
        private static ObdavoButton TransferButton(ObdavoButton Btn)
        {
            ObdavoButton obdavoButton = new ObdavoButton();
            obdavoButton.MyCommand = Btn.MyCommand;
            obdavoButton.CommandType = Btn.CommandType;
            obdavoButton.Word = Btn.Word;
            obdavoButton.Text = Btn.Text;
            obdavoButton.RelatedObject = Btn.RelatedObject;
            obdavoButton.Image = Btn.Image;
            obdavoButton.SmallImage = Btn.SmallImage;
            return obdavoButton;
        }


        public static void ReloadLanguage()
        {
            // The language is set before anything is reloaded, so every loader below runs under
            // the new language.
            Voids.Setlanguage(ProgramProperties.Language);
            if (Statics.DataConnection.State == ConnectionState.Open)
            {
                LoadBills();
                LoadBonds();
                LoadPOS();
                LoadAssetsBill();
                LoadTransareBills();
                LoadNotePaper();
                LoadContracts();
                LoadCustomizeForms();
                LoadServicesBills();
                LoadMenuStripItems();
                LoadManufactureBills();
                LoadExpensesDistribution();
                LoadGeneralAttendance();
                LoadFullAttendance();
                LoadSalarySlipCards();
                LoadCHrDaysOff();
                LoadDesignedReports();
                LoadCustomMessages();
                LoadWorkFlows();
                // The connection is checked again here, so the quick commands are skipped if the
                // connection is no longer open after the earlier loaders.
                if (Statics.DataConnection.State == ConnectionState.Open)
                    LoadQuickCommands();
            }
        }
        public static void CheckVersion()
        {
            double Version = DatabaseProperties.DatabaseVersionNumber;
            // The update indicator shows only when the database version is below the program
            // version, for example 5.1 against 5.2. Equal versions show neither the indicator nor
            // the message.
            Launcher.ProgramEntry.MainForm.CTGRqUpdate.Visible = Version < ProgramProperties.ProgramVersion;
            if (Version > ProgramProperties.ProgramVersion) Functions.MsgBox("مع البرنامج نسخة أقدم من قاعدة البيانات \r هذا غير مسموح به \r يرجى تنصيب أحدث نسخة من البرنامج");
        }

        private static void AddToRecent(string DBName)
        {
            // The entry uses the current file name and user name from DatabaseProperties.
            AddToRecent(new RecentFile() { DBName = DBName, FileName = DatabaseProperties.FileName, UserName = DatabaseProperties.CurrentUserName });
        }

        private static void RemoveFromRegistry(string DBName)
        {
            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(ProgramProperties.RegRecentLoc, true);
            // The value names are read into an array first, so values deleted in the loop do not
            // change what is being iterated.
            string[] Keys = key.GetValueNames();
            foreach (string valueName in Keys)
            {
                string ReadValue = key.GetValue(valueName).ToString();
                string[] spl = ReadValue.Split(new char[] { '`' });
                // The first backtick-separated field holds the DBName. Every entry with an exact
                // match is deleted, not only the first one.
                if (spl[0] == DBName)
                    key.DeleteValue(valueName);
            }
        }

        public static void RemoveFromRecent(string DBName)
        {
            try
            {
                // Any registry error is swallowed, so a failed removal leaves the list unchanged
                // without reporting it.
                RemoveFromRegistry(DBName);
            }
            catch { }
        }

        private static void AddToRecent(RecentFile ParameterFile)
        {
            string HomeKey = ProgramProperties.RegRecentLoc;
            try
            {
                // Earlier entries for the same DBName are removed first, so each database appears
                // once. A failure here does not stop the new entry from being written.
                RemoveFromRegistry(ParameterFile.DBName);
            }
            catch { }
            Microsoft.Win32.RegistryKey KeyRecentFiles = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(HomeKey, true);
            // The value name is the current time as an OLE Automation date, so newer entries get
            // larger names. DBName Acc, file acc.mdb and user admin give the data
            // Acc`acc.mdb`admin.
            KeyRecentFiles.SetValue(DateTime.Now.ToOADate().ToString(), ParameterFile.DBName + "`" + ParameterFile.FileName + "`" + ParameterFile.UserName);
        }

        public static Boolean IsNotMyData(string DBName, Boolean WithMsg)
        {
            try
            {
                // A table with zero rows means the data is not this program's and returns true. An
                // exception also returns true, with a message only when WithMsg is set.
                if (Functions.GetNumber("Select Count(*) from " + Statics.DBInfoTableName, DBName) == 0)
                {
                    return true;
                }
                else return false;

            }
            catch
            {
                if (WithMsg == true)
                    Functions.MsgBox("تعدّر التعرف عليها !!" + "\r" + "قد يكون إسم قاعدة البيانات خاطئ أو الملف لم يعد موجود");
                return true;
            }
        }

        public static string UserCanNotEnter(string DBName, string BUsr)
        {
            FrmLogIn fr = new FrmLogIn();
            // Functions.IsEmpty chooses between BUsr and Statics.LastOpendUser for the user passed
            // to the login form.
            return fr.OpendByUser(DBName, Functions.IsEmpty(BUsr, Statics.LastOpendUser));
        }

        public static Boolean CheckAndOpen(string DBName, string FUser)
        {
            if (IsNotMyData(DBName, true) == true)
                return false;
            else
            {
                string CanNotEnterMsg = UserCanNotEnter(DBName, FUser);
                // An empty string from the login form counts as failure. Any other string is
                // passed to OpenDatabase.
                if (CanNotEnterMsg.Length == 0)
                {
                    return false;
                }
                else
                {
                    OpenDatabase(DBName, CanNotEnterMsg);
                    return true;
                }
            }
        }

        private static void LoadMenuStripItems()
        {
            foreach (ObdavoRibbonTabPage myRibbon in Launcher.ProgramEntry.MainForm.RbMain.Tabs)
            {
                // A tab is shown only when it is both allowed and public. No tab is hidden here,
                // and the commands of every tab are processed either way.
                if (DatabaseValues.TabIsAllowedAllow(myRibbon.Name))
                    if (myRibbon.IsPublic)
                        myRibbon.Show();
                GetCommandsFromControlCollection(myRibbon);
            }
            Launcher.ProgramEntry.MainForm.AppMenu.ResitAth();
        }
        
        private static void GetCommandsFromControlCollection(Control UseRoot)
        {
            foreach (Control myControl in UseRoot.Controls)
            {
                LoadAth(myControl);
            }
        }

        private static Boolean CommandIsAllowed(ObdavoButton Command)
        {
            // Only Operation and Report commands are checked against the permission lists. Every
            // other command type is allowed.
            switch (Command.CommandType)
            {
                case CommandType.Operation:
                    return DatabaseValues.OperationIsAllowed(Command.MyCommand);
                case CommandType.Report:
                    return DatabaseValues.ReportIsAllowedAllow(Command.MyCommand);
                default:
                    return true;
            }
        }

        public static Boolean LoadAth(Control Ctr)
        {
            Boolean Required = false;
            Boolean? Own = null;

            if (Ctr.Tag != null)
            {
                switch (Ctr.Tag.ToString())
                {
                    case "COMMAND":
                        // The direct cast means a COMMAND tag is only expected on ObdavoButton
                        // controls.
                        Required = CommandIsAllowed((ObdavoButton)Ctr);
                        // An allowed command makes its direct parent visible first, so that the
                        // command can be shown.
                        if (Required)
                            if (Ctr.Parent != null)
                                if (!Ctr.Parent.Visible)
                                    Ctr.Parent.Visible = true;

                        Own = ((ObdavoButton)Ctr).Visible = Required;
                        break;
                    case "CATEGORY":
                        Boolean Loaded = false;
                        foreach (Control myControl in Ctr.Controls)
                        {
                            // Every child is visited, even after one returns true, so each child
                            // gets its own visibility set. The category shows when any child is
                            // visible.
                            if (LoadAth(myControl) == true)
                                Loaded = true;
                        }
                        Own = Ctr.Visible = Loaded;
                        break;
                    case "DROPDOWN_BUTTON":
                        // Right-pane popups go through the overload below. Any other popup is cast
                        // to ObdavoApplicationMenu and handled by UpdateMenuControls.
                        if (((ObdavoRibbonDropDown)Ctr).Popup is ObdavoApplicationMenuRightPanePopupMenu)
                            Own = Ctr.Visible = LoadAth((ObdavoApplicationMenuRightPanePopupMenu)((ObdavoRibbonDropDown)Ctr).Popup);
                        else
                            Own = Ctr.Visible = UpdateMenuControls((ObdavoApplicationMenu)((ObdavoRibbonDropDown)Ctr).Popup);
                        break;
                }
            }
            // Tagged controls report the visibility set for them here. Control.Visible reads false
            // while any parent is hidden, so controls without a Tag are left as they are and
            // report that value, which depends on the parent chain.
            return Own ?? Ctr.Visible;
        }

        private static Boolean LoadAth(ObdavoApplicationMenuRightPanePopupMenu Menu)
        {
            // Returns true when any child reports visible. All children are visited so each one is
            // updated.
            Boolean Rtr = false;
            foreach (Control myCtr in Menu.Controls)
            {
                if (LoadAth(myCtr)) Rtr = true;
            }
            return Rtr;
        }
    }
}
