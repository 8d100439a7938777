/*
 * Opens a named database for a given user on the shared connection and rebuilds the main window
 * around it. OpenDatabase closes or clears the previous database, checks whether it may run
 * without the device, resets the cached per-database settings, and then calls the loaders for
 * bills, bonds, POS, workflows and the other modules. Features the device reports as inactive have
 * their ribbon parts removed. After that it applies rights, dates, styles and messages, and it
 * ends with the user's startup command. The smaller methods below carry out parts of that
 * sequence, such as the notification page, the restaurant view and the message list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Launcher;

namespace Dalratra.Classes
{
    public partial class DatabaseOperations
    {
        /// <summary>
        /// Returns false if the device is absent and the database may not open without it, or if
        /// anything outside the inner try throws. A failure inside the inner loading block only
        /// shows a message; the method then continues and can still return true.
        /// </summary>
        public static bool OpenDatabase(string DBName, string ByUser)
        {
            try
            {
                // An open connection is closed through CloseCurrentDatabase. Otherwise only the
                // cached properties are cleared, so stale values never leak into the new database.
                if (Statics.DataConnection.State == ConnectionState.Open)
                {
                    CloseCurrentDatabase();
                }
                else
                    DatabaseProperties.ClearProperties();
                DatabaseProperties.ResetUser();
                // The connection string must be replaced before Open, and the properties read
                // below come from the newly opened database.
                Statics.DataConnection.ConnectionString = Functions.GetConnectionString(DBName);
                Statics.DataConnection.Open();
                ProgramLanguage.MainLangID = DatabaseProperties.MainLanguage;
                // Resetting these tri-state caches to NotSet makes them re-read from the new
                // database on next use instead of keeping the previous database's answer.
                DatabaseProperties._useBlockCards = SpBoolean.NotSet;
                DatabaseValues.ShowDemoMsg();
                Statics.CurrentUser = ByUser;
                FormOperations._withCustomTabOrder = SpBoolean.NotSet;
                // Without the device, the database opens only if its own OpenWithoutDongle
                // property allows it. If not, the connection just opened is closed again and the
                // method returns false.
                if (!Statics.DongleExist)
                {
                    if (!DatabaseProperties.OpenWithoutDongle)
                    {
                        Functions.MsgBox("قفل برنامه متصل نیست ، این پایگاه داده بدون اتصال قفل قابل استفاده نمی باشد و قابل اجرا نیست");
                        CloseCurrentDatabase();
                        return false;
                    }
                }
                // The limits object is created once and then cleared on each later open, so
                // earlier references to it stay valid.
                if (DatabaseProperties.DataItemsLimits == null)
                    DatabaseProperties.DataItemsLimits = new Forms.DataEntry.Warehouses.RelatedTools.ItemsLimits();
                else
                    DatabaseProperties.DataItemsLimits.Clear();
                ProgramEntry.MainForm.RbtClose.SetEnable(true);
                ProgramEntry.MainForm.BtTools.SetEnable(true);
                ProgramEntry.MainForm.BtBackupDatabase.SetEnable(true);
                ProgramEntry.MainForm.DrpTemplates.SetEnable(true);
                ProgramEntry.MainForm.MnuEmport_Export.SetEnable(true);
                ProgramEntry.MainForm.LoadAfterOpenDatabase();
                // Dropping the cached static forms and re-preparing the permission tools means
                // rights are evaluated for the user now logging in.
                FormOperations.StaticForms = null;
                Forms.DataEntry.Tools.RelatedForm.PermissionsStaticTools.Re_Prepare();
                SetTerms();
                DatabaseProperties._ammFormat = "";
                DatabaseProperties._qtFormat = "";
                // A user language of -1 or lower falls back to the database's main language. For
                // example, 0 selects language 0, while -1 uses MainLanguage.
                int i = Database.UserProperties.UserLanguage;
                if (i > -1)
                    Voids.Setlanguage(i);
                else
                    Voids.Setlanguage(DatabaseProperties.MainLanguage);
                bool isSupport = false;
                // @@SPID is the SQL Server session id of this connection, kept so other code can
                // identify the current session.
                Statics.CurrentSPID = (int)Functions.GetNumber("SELECT @@SPID", DataAccessingType.ExecuteScaler);
                // The support account takes its group name from the Supports group row. Every
                // other user gets the group lookup and a POS guide from their user record.
                if (ByUser == Statics.SupportName)
                {
                    isSupport = true;
                    Statics.CurrentGroup = Functions.GetString("SELECT [GroupName] FROM Groups WHERE ID=" + ((int)DatabaseGroups.Supports).ParenthesisInside(), DataAccessingType.ExecuteScalerAsText);
                }
                else
                {
                    Statics.CurrentGroup = DatabaseValues.DatabaseUserGroup();
                    Statics.UserPOS = DatabaseProperties.CurrentUser.POSGuide;
                }
                bool dongleAlinIsReady;
                try
                {
                    dongleAlinIsReady = Methods.SmXDeviceInfo.DeviceReady();
                    Statics.IsAdminGroup = DatabaseValues.IsAdminGroup;

                    ProgramEntry.MainForm.LpUsr.Text = ProgramLanguage.Term("تاریخ انقضا") + ": " +
                                                       Functions.GetString("SELECT dbo.JalaliDate(ExpireDate) FROM Groups JOIN Users ON Groups.ID=Users.GroupID WHERE UserName='" + EscapeSqlText(ByUser) + "'", DataAccessingType.ExecuteScalerAsDate);
                    ProgramEntry.MainForm.LpUsr.Visible = true;
                    AddToRecent(DBName);
                    DatabaseProperties._defCrr = "";
                    Statics.ForceLatinName = DatabaseProperties.ForceEnterLatinName;
                    Functions.ExcuteThis("EXEC PrepareTermProcedure '" + EscapeSqlText(Statics.CurrentUser) + "'", 600);
                    DatabaseProperties._imgLoc.BoolValue = false;
                    // Error catching is switched off while loading. Both finally blocks set it
                    // back to true, so it is restored on success, on failure and on the early
                    // return.
                    DatabaseVoids.CatchAllErrors = false;
                    Statics.CollectRealValues = SpBoolean.NotSet;
                    Statics.LocCardsByAuthentications = SpBoolean.NotSet;
                    // The two lists are created only when null and otherwise emptied, so field
                    // entries from the previous database are discarded.
                    if (Statics.RtFields == null) Statics.RtFields = new List<StringBooleanCardType>();
                    if (Statics.RtLatinFields == null) Statics.RtLatinFields = new List<StringBooleanCardType>();
                    Statics.RtFields.Clear();
                    Statics.RtLatinFields.Clear();
                    // The support user returns here. The inner and outer finally blocks still run,
                    // but the module loaders and everything after the inner try/finally are
                    // skipped.
                    if (isSupport) return true;
                    // Controls are removed only while isFirstLoad is set, and it is cleared after
                    // the loaders. Reopening a database in the same process does not repeat the
                    // removal.
                    if (isFirstLoad)
                    {
                        if (dongleAlinIsReady)
                        {
                            if (!Methods.SmXDeviceInfo.FeatureIsActivated(yApplicationFeature.HR))
                                Voids.RemoveControl(ProgramEntry.MainForm.TbHr);
                            if (!Methods.SmXDeviceInfo.FeatureIsActivated(yApplicationFeature.Customizing))
                                Voids.RemoveControl(ProgramEntry.MainForm.RbCustomize);
                            if (!Methods.SmXDeviceInfo.FeatureIsActivated(yApplicationFeature.Manufacturing))
                            {
                                Voids.RemoveControl(ProgramEntry.MainForm.GrManufacturing);
                                Voids.RemoveControl(ProgramEntry.MainForm.RbManufatureBills);
                            }
                        }
                    }
                    LoadBills();
                    LoadBonds();
                    LoadPOS();
                    LoadAssetsBill();
                    LoadTransareBills();
                    LoadWorkFlows();
                    LoadShortCuts();
                    LoadServicesBills();
                    LoadContracts();
                    LoadGeneralAttendance();
                    LoadFullAttendance();
                    // These modules load when the device is not ready or the feature is active.
                    // For example, with no ready device the HR cards load; with a ready device
                    // lacking HR they do not.
                    if (!dongleAlinIsReady || Methods.SmXDeviceInfo.FeatureIsActivated(yApplicationFeature.HR))
                    {
                        LoadSalarySlipCards();
                        LoadCHrDaysOff();
                    }
                    if (!dongleAlinIsReady || Methods.SmXDeviceInfo.FeatureIsActivated(yApplicationFeature.Customizing))
                    {
                        LoadCustomizeForms();
                        LoadDesignedReports();
                        LoadCustomMessages();
                    }
                    
                    TuxlDAHJhDa();
                    BbilD6wEe0W();
                    isFirstLoad = false;
                    if (ProgramEntry.MainForm.RbMainPage.Visible)
                        ProgramEntry.MainForm.RbMain.CurrentTabPage = ProgramEntry.MainForm.RbMainPage;
                    LoadNotePaper();
                    if (!dongleAlinIsReady || Methods.SmXDeviceInfo.FeatureIsActivated(yApplicationFeature.Manufacturing))
                    {
                        LoadManufactureBills();
                    }

                    LoadExpensesDistribution();
                    LoadQuickCommands();
                    DatabaseVoids.MaualCheckForAPIMissions(true, true);
                    ProgramEntry.MainForm.LplDb.Text = DBName;
                    ProgramEntry.MainForm.LplDb.Visible = true;
                    // A stored format replaces the current one only when it has more than two
                    // characters. An empty or two-character value keeps the existing format.
                    string s = DatabaseProperties.GetXtrStrinOption(XtraStrings.CalendarJalaliDateFormat);
                    if (s.Length > 2)
                        DatabaseProperties.dfrmt = s;
                    s = DatabaseProperties.GetXtrStrinOption(XtraStrings.CalendarShamsiDateFormat);
                    if (s.Length > 2)
                        DatabaseProperties.sdfrmt = s;
                    // Clearing the cached today value forces it to be read again for the new
                    // database.
                    Statics.TodayValue = null;
                    CheckVersion();
                    CheckForErrorLogIn();
                }
                catch (Exception)
                {
                    // On an inner failure the update tab group is enabled and its first page is
                    // selected, and execution then continues after the finally block.
                    Functions.MsgBox("خطا در بارگزاری پایگاه داده");
                    ProgramEntry.MainForm.CTGRqUpdate.Enabled = true;
                    ProgramEntry.MainForm.RbMain.CurrentTabPage = ProgramEntry.MainForm.CTGRqUpdate.TabPages[0];
                }
                finally
                {
                    // The menu entries start with the visibility of the tools ribbon. They are
                    // forced on for the support name or an admin group, and only controls whose
                    // Tag is exactly that string are affected.
                    bool actionIsAllowedForShareMembers = ProgramEntry.MainForm.RbTools.Visible;
                    if (ByUser.ToUpper() == Statics.SupportName || Statics.IsAdminGroup)
                        actionIsAllowedForShareMembers = true;
                    foreach (Control Ctrl in ProgramEntry.MainForm.applicationMenuRightPanePopupMenu1.Controls)
                    {
                        if (Ctrl.Tag.Str() == "7,*,0,*")
                            Ctrl.Visible = actionIsAllowedForShareMembers;
                    }
                    UpdateCallsSensorButton();
                    DatabaseVoids.CatchAllErrors = true;
                }

                // These steps run only when the inner block did not return early. An exception
                // here reaches the outer catch and makes the method return false.
                ProgramEntry.RaiseShutdown();
                RunStartupCommand();
                // Admin groups may always change form style; other users need the office-settings
                // operation allowed.
                if (!Statics.IsAdminGroup)
                    Statics.ChangeFormStyle = DatabaseValues.OperationIsAllowed(DatabaseActions.PergeoOfficeSettings);
                else
                    Statics.ChangeFormStyle = true;
                DatabaseProperties._changeFormStyleForAllUsers = SpBoolean.NotSet;
                ProgramEntry.MainForm.Text = ProgramProperties.ProgamName + ProgramEntry.KeyMeter + DatabaseProperties.FileName;
                ProgramEntry.MainForm.AppMenu.DrawImage = true;
                Statics.CustomerInterfacePort = DatabaseProperties.CustomerInterfacePort;
                Statics.DateStart = DatabaseProperties.StartDate;
                Statics.LockByDaysCount = DatabaseProperties.LockDaysCount;
                Statics.DateLock = DatabaseProperties.LockDate;
                Statics.DateEnd = DatabaseProperties.CloseDate;
                // The stored number is cast to int and then to byte, so only its low byte is kept.
                Statics.DateType = (byte)(int)DatabaseProperties.GetXtrNumberOption("DateType");
                Devices.DevicesLibraries.Clear();
                // The customer interface opens only when a port text is configured. An empty
                // string skips it.
                if (Statics.CustomerInterfacePort.Length > 0) DatabaseVoids.OpenCustomerInterface();
                int RBasicStyle = DatabaseProperties.DefaultStyle;

                ProgramEntry.MainForm.GrDataSittings.Visible = Statics.IsAdminGroup;
                ProgramEntry.MainForm.GrCutomizeEdit.Visible = Statics.IsAdminGroup;
                FillMessages();
                // A default style of -1 or lower leaves the style combo's selection unchanged.
                if (RBasicStyle > -1)
                    ProgramEntry.MainForm.CmbStyle.SelectedIndex = RBasicStyle;
                ProgramEntry.MainForm.MnPic.Image = DatabaseProperties.GetFormImage(XtraStrings.ProgramLogo);
                // The logo is shown only if an image is stored, and the search control is then
                // brought in front of it.
                ProgramEntry.MainForm.MnPic.Visible = ProgramEntry.MainForm.MnPic.Image != null;
                if (ProgramEntry.MainForm.MnPic.Visible)
                    ProgramEntry.MainForm.formMainSearch1.BringToFront();
                return true;
            }
            catch (Exception)
            {
                // Reached on the device refusal path only if closing throws, and on any failure
                // outside the inner block. The update tabs are enabled but no page is selected.
                Functions.MsgBox("خطا در بارگزاری پایگاه داده");
                ProgramEntry.MainForm.CTGRqUpdate.Enabled = true;
                return false;
            }
            finally
            {
                DatabaseVoids.CatchAllErrors = true;
            }
        }

        private static void UpdateCallsSensorButton()
        {
            // The calls button is visible exactly when at least one phone-line device is defined.
            List<DeviceInfo> deviceInfos = DefineHardware.GetDevices(DeviceType.PhoneLine);
            if (deviceInfos.Count > 0)
                ProgramEntry.MainForm.BtCallsSensor.Visible = true;
            else
                ProgramEntry.MainForm.BtCallsSensor.Visible = false;
        }

        private static void RunStartupCommand()
        {
            // With no option guide, the POS state decides between the restaurant view and the
            // dashboard. Otherwise the card mode and the user's quick command are used.
            if (DatabaseProperties.CurrentUser.OptionGuide.NoText())
            {
                LoadPosUserState();
                if (Statics.IsPOSUser)
                {
                    OpenRestaurantView();
                }
                else
                {
                    DatabaseVoids.RunCommand(DatabaseActions.FormDashboard);
                }

            }
            else
            {
                // Only card mode 3 has an action, showing the notification page. Other values fall
                // through to the quick command.
                int PageOption = DatabaseProperties.CurrentUser.CardMode;
                switch (PageOption)
                {
                    case 3: //Notification
                        ShowNotificationForm();
                        break;
                }

                string currentUserQuickCommand = DatabaseProperties.CurrentUser.QuickCommand;
                // The quick command runs only if a matching main-form button is found. An unknown
                // command is ignored.
                if (!currentUserQuickCommand.NoText())
                {
                    var effect = ProgramProperties.PublicFormsProperties.FindButtonInMainForm(currentUserQuickCommand);
                    if (effect != null)
                    {
                        DatabaseVoids.RunCommand(effect.CommandType, effect.MyCommand, null);
                    }
                }
            }
        }

        private static void ShowNotificationForm()
        {
            var context = new NotificationContext();
            // A visible main page is disposed so the notification form, docked to fill the MDI
            // parent, takes its place.
            if (ProgramEntry.MainPage != null && ProgramEntry.MainPage.Visible) ProgramEntry.MainPage.Dispose();
            context.NotificationForm = new Dalratra.Forms.Tools.RelatedForms.FrmNotification();
            context.NotificationForm.MdiParent = ProgramEntry.MainForm;
            context.NotificationForm.Visible = false;
            context.NotificationForm.FormBorderStyle = FormBorderStyle.None;
            context.NotificationForm.Dock = DockStyle.Fill;
            // The temp form list is created, and this form added to it, only when the list does
            // not exist yet.
            if (DatabaseVoids.TempForm == null)
            {
                DatabaseVoids.TempForm = new List<Form>();
                DatabaseVoids.TempForm.Add(context.NotificationForm);
            }

            // The subscription keeps the context reachable, so its handler can act when the form
            // raises PageRefresh.
            context.NotificationForm.PageRefresh += context.OnFormClosed;
            context.NotificationForm.ShowMe();
        }

        public static void CheckForErrorLogIn()
        {
            Functions.ExcuteThis("EXEC CheckErrorLogIn");
        }

        public static void FillMessages()
        {
            DatabaseProperties.ProgramMessages.Clear();
            string msg = "SELECT Id, MsgSubject, Message,MessageU FROM MessagesList ";
            // When ShowMessageToAllUsers is false, the query is limited to rows for the current
            // user; otherwise every message is read.
            if (DatabaseProperties.GetXtrBoolOption(XtraStrings.ShowMessageToAllUsers) == false)
                msg += " WHERE MessagesList.UserName= '" + EscapeSqlText(Statics.CurrentUser) + "'";
            msg = msg.ParenthesisInside();
            DataTable tbl = Functions.GetTable(msg, DataAccessingType.Procedure);
            // Each row adds one item with its subject and the two flag columns converted to
            // booleans. The list was cleared first, so repeated calls do not duplicate messages.
            for (int i = 0; i < tbl.Rows.Count; i++)
            {
                DatabaseProperties.ProgramMessages.AddItem(
                    Functions.CString(tbl.Rows[i].Cell("MsgSubject")),
                    tbl.Rows[i].Cell("Message").CBoolean(), tbl.Rows[i].Cell("MessageU").CBoolean());
            }
        }

        private static void OpenRestaurantView()
        {
            string userPos = Statics.UserPOS;
            // The restaurant view opens only for a non-empty POS guide. An empty guide does
            // nothing.
            if (userPos.Length > 0)
            {
                var frm = new Forms.ViewData.Restaurant.RestaurantView();
                frm.ShowME(userPos, true);
            }
        }

        private static void LoadPosUserState()
        {
            if (Statics.UserPOS.Length > 0)
            {
                // IsPOSUser is set from the database function's result being positive. When the
                // guide is empty, the flag keeps whatever value it had before.
                Statics.IsPOSUser = Functions.GetNumber("SELECT dbo.IsPOSUser('" + EscapeSqlText(Statics.UserPOS) + "')", DataAccessingType.ExecuteScalerAsNumber) > 0;
                DatabaseVoids.RunCommand(XtraStrings.FrmRestaurantView, 0, Statics.UserPOS, "");
            }
        }

    }
}
