/*
 * Routes a command name from the program's menus to the action it names, usually by building one
 * form and showing it, and hands that form back for some commands and null for the rest. Before
 * the switch, RunCommand records the name in StoredCommandName and works out dongleValue. If
 * Statics.DongleExist is false while a database is open and OpenWithoutDongle is false, it shows a
 * message, closes the database and stops before any command runs. Many cases repeat the same
 * licence gate: when dongleValue is false, DatabaseValues.DoNotOpen decides whether to refuse.
 * Other cases gate on AllowCommand, AllowOpenReport, IsAdminGroup, Statics.IsMiniVersion, the
 * server version or settings read from the database, and a few turn Key2 or Key1 into a code by a
 * guide lookup before opening.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Launcher;
using Dalratra.Controls.Forms;
using Dalratra.Forms;
using Dalratra.Forms.Chating;
using Dalratra.Forms.Custumize;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.DataEntry.Assets;
using Dalratra.Forms.DataEntry.Chating;
using Dalratra.Forms.DataEntry.Cheques;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.Gym;
using Dalratra.Forms.DataEntry.HR;
using Dalratra.Forms.DataEntry.HrCompany;
using Dalratra.Forms.DataEntry.Manufacture;
using Dalratra.Forms.DataEntry.Restaurant;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Forms.DataEntry.Service;
using Dalratra.Forms.DataEntry.Service.Tools;
using Dalratra.Forms.DataEntry.SP.Education;
using Dalratra.Forms.DataEntry.SP.Marketing;
using Dalratra.Forms.DataEntry.Tools;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.DataEntry.Warehouses.ForPoints;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.DataEntry.Warehouses.TouchPOS;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.Managment;
using Dalratra.Forms.Manufacture;
using Dalratra.Forms.Reports;
using Dalratra.Forms.Reports.DinamicReports;
using Dalratra.Forms.Reports.SP.Education;
using Dalratra.Forms.Tools;
using Dalratra.Forms.Tools.RelatedForms;
using Dalratra.Forms.Tools.Tamplates;
using Dalratra.Forms.ViewData;
using Dalratra.Forms.ViewData.Restaurant;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {
        /// <summary>
        /// Key1 and Key2 go to most forms' ShowMe calls. ID is read only by the backup, sub-ledger,
        /// currency-exchange, contracts and maintenance-receipt cases. OnDate is used by the
        /// journal entry, OpenBond and the bill openers, and UseDefaults only by OpenBond and
        /// OpenBorrowBillForm. RtlForm goes to OpenAssetsBillForm and OpenPOS and is cast in
        /// trExtendEventsLog. The result is non-null only in cases that return a value. Cases that
        /// end in break reach the final return null.
        /// </summary>
        public static object RunCommand(string CommandName, int ID, string Key1, string Key2, DateTime? OnDate, bool UseDefaults, Form RtlForm)
        {
            // The name is stored before any check. StoredCommandName therefore holds this command
            // even when the call is refused a few lines later or by a case's own gate.
            StoredCommandName = CommandName;
            // DnxExist is called once per call, and the per-case gates below read this local. The
            // early check on the next lines uses Statics.DongleExist, which is a separate value.
            bool dongleValue = DatabaseValues.DnxExist();
            // Example: DongleExist false, DatabaseClosed false and OpenWithoutDongle false give
            // message 675, a closed database and null. If the database is already marked closed,
            // or OpenWithoutDongle is true, this check lets the call through to the switch.
            if (!Statics.DongleExist && DatabaseProperties.DatabaseClosed == false)
                if (DatabaseProperties.OpenWithoutDongle == false)
                {
                    Functions.MsgBox(TextOfLanguages.Text(675)); //"لايمكن الدخول الى لوحة مفاتيح قاعدة البيانات بدون وجود المفتاح";
                    // The database is closed before returning. A caller that is refused here
                    // therefore has no open database left to work with.
                    DatabaseOperations.CloseCurrentDatabase();
                    return null;
                }
            // ss is scratch text shared by the whole switch. Only ClubUserCard, trBarcodePrinting
            // and trMainSectionCardsGuide write it. trBarcodePrinting depends on its empty
            // starting value when the active form is not a bill.
            var ss = "";
            // A variable declared directly in a case section, without its own braces, is in scope
            // for the whole switch block. That is why such locals carry distinct names such as f9,
            // f12 and f14. A new case that declares a variable this way needs a name no other
            // section already uses.
            switch (CommandName)
            {
                case "trSystemAdministration":
                    {
                        // Only members of the admin group get past this check. Everyone else sees
                        // message 697 and gets null, and no form is created.
                        if (!Statics.IsAdminGroup)
                        {
                            Functions.MsgBox(TextOfLanguages.Text(697));
                            //  "عفواً هذه العملية متاحة لمدير النظام فقط";
                            return null;
                        }
                        new RestaurantAdministration().ShowMe();
                        break;
                    }
                case "tsPOSTouch":
                    // The inner if's only statement is the return. The braced block that follows
                    // is a plain scope and not the if's body, so it runs whenever the gate does
                    // not return. That happens when the dongle value is true, or when it is false
                    // and DoNotOpen returns false. DoNotOpen is consulted only in the second case.
                    // The same shape repeats in many cases below.
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        var g = new FrmTouchPOS();
                        g.ShowMe(Key1, Key2);
                        // The touch POS form is returned so the caller can keep working with the
                        // open window. When the gate refuses, the return value is null instead.
                        return g;
                    }
                case "trRestaurantPOS":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        // This case has the same shape as tsPOSTouch: gated by the dongle check,
                        // shown with both keys, and returned to the caller.
                        var g = new RestaurantPOS();
                        g.ShowMe(Key1, Key2);
                        return g;
                    }
                case "trEnterInvoice":
                    new FrmTablesView().ShowMe(Key1);
                    break;
                case "trRestaurantsTypes":
                    new RestaurantsTypesManagment().ShowMe();
                    break;
                case "ClubCard":
                    // ClubCard handles a missing dongle more strictly than most cases. It always
                    // shows the demo message and refuses, without asking DoNotOpen.
                    if (!dongleValue)
                    {
                        DatabaseValues.ShowDemoMsg();
                        return null;
                    }
                    {
                        var funNo = GymProperties.AttendaceBond;
                        // The setting must parse to more than 5 before the form opens. For
                        // example, 6 opens the subscription form and 5 or 0 shows message 675. The
                        // raw setting text, not the number, becomes the form's DefaultGuide and is
                        // set before ShowMe so the form starts with it.
                        if (Functions.GetNumber(funNo) > 5)
                        {
                            var ff = new FrmGymAttendancesSubscription();
                            Functions.SetObjectProperty(ff, "DefaultGuide", funNo);
                            ff.ShowMe();
                        }
                        else
                            Functions.MsgBox(TextOfLanguages.Text(675));
                        break;
                    }
                case "ClubEmployee":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        new FrmCoachCard().ShowMe(Key1);
                        break;
                    }
                case "ClubSetting":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        new FrmGymSettings().ShowMe();
                        break;
                    }
                case "ClubUserCard":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // Here the dongle gate has no following block, and execution falls straight
                    // through to this line. The players group setting must parse to a nonzero
                    // number. Its text is put into KeysToSave["PlayersGroup"] before ShowMe, so
                    // the form receives the group as a preset key.
                    ss = GymProperties.GymPlayersGroup;
                    if (Functions.GetNumber(ss) == 0)
                        Functions.MsgBox(TextOfLanguages.Text(675));
                    else
                    {
                        var fs = new FrmSubscriptionform();
                        fs.KeysToSave["PlayersGroup"] = ss;
                        fs.ShowMe();
                    }
                    break;
                case "ClubKidUserCard":
                    new FrmKidsSubscriptionform().ShowMe();
                    break;
                case "trAssetsDepreciation":
                    // Report forms of this kind take the argument pattern (ID, Key1, false,
                    // CommandName). This one always passes 0 for the ID, whatever the caller
                    // supplied.
                    new RpDepreciationOperations().ShowMe(0, Key1, false, CommandName);
                    break;
                case "trAssetMovements":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        new FrmAssestFinancialTransactions().ShowMe(Key1);
                        break;
                    }
                case "trAssetsTotals":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The licence gate runs first, and only then the report permission. A refused
                    // permission falls to break and returns null without any message from this
                    // method.
                    if (AllowOpenReport(CommandName))
                        new AssetsTotals().ShowMe(0, Key1, false, CommandName);
                    break;
                case "trAssetsinventory":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    if (AllowOpenReport(CommandName))
                        new AssetsInventory().ShowMe(0, Key1, false, CommandName);
                    break;
                case "trAssetsCards":
                    new AssetsGuide().ShowMe();
                    break;
                case "trAssetsSelling":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The asset bill opener is the only asset case that receives RtlForm and Key2.
                    // Its result is discarded, so this command returns null.
                    OpenAssetsBillForm(Key1, RtlForm, Key2);
                    break;
                case "trAssetsSetting":
                    new FrmAssetsManagment().ShowMe();
                    break;
                case "trAssetsOperation":
                    // The form opens only when ReadyForAsstes returns true. MainGroup is copied
                    // from AssetsTools.AssetsGroup before ShowMe, so the cards form starts inside
                    // that group.
                    if (AssetsTools.ReadyForAsstes())
                    {
                        var f = new AssetsCards();
                        f.MainGroup = AssetsTools.AssetsGroup;
                        f.ShowMe(Key1);
                    }
                    break;
                case "trAssetsClasses":
                    // The same readiness pattern applies to asset groups: ReadyForGroups must
                    // return true, otherwise nothing opens and null is returned.
                    if (AssetsTools.ReadyForGroups())
                    {
                        var f = new AssetsGroups();
                        f.ShowMe(Key1);
                    }
                    break;
                case "trConnectingOptions":
                    break;
                case "trOfflineOptions":
                    new OfflineOptions().ShowMeAsDialog();
                    break;
                case "trImportingEasy200":
                    // Example: a server version of 9 shows message 851 and returns null, while 10
                    // or higher opens the import form.
                    if (DatabaseProperties.ServerVersion < 10)
                    {
                        Functions.MsgBox(TextOfLanguages.Text(851)); // "هذا الأمر متاح بإصدار 10 من البرنامج فما فوق - قم بتحديث البرنامج أولاً";
                        return null;
                    }
                    new ImportExternalData().ShowMe();
                    break;
                case "trReportsTemplates":
                    new FrmReportsTemplates().ShowMe();
                    break;
                case "trWorkflow":
                    new Workflow().ShowMe(Key1);
                    break;
                case "trBlockedRecordsManagment":
                    new BlockCards().ShowMe(Key1);
                    break;
                case "trNotifications":
                    new FrmNotificationsMessages().ShowMe(Key1);
                    break;
                case "trHelpCenter":
                    Voids.RunHelp(Key1, Key2);
                    break;
                case "trAdministrationBarcodeOfCenterOffers":
                    new FrmUnusedCards().ShowMe();
                    break;
                case "trResetServer":
                    {
                        // Braces give this case its own scope. ResetServer runs with no permission
                        // or licence check in this method.
                        ResetServer();
                        break;
                    }
                case "trLockSystem":
                    // LockAll is called on a new LockWindow instance; no form is returned.
                    new LockWindow().LockAll();
                    break;
                case "trSystemEventsViewer":
                    new FrmEventsViewer().ShowMe();
                    break;
                case "trChatingAndFollowingUp":
                    new WebChatMission().ShowMe(Key1, Key2);
                    break;
                case "trMessageBuilder":
                    new MessageBuilder().ShowMe(Key1);
                    break;
                case "trAssetsBarcodesCards":
                    new BarcodeCard().ShowMe(Key1);
                    break;
                case "trReindexing":
                    new FrmReIndexing().ShowMeAsDialog();
                    break;
                case "trReEnumerate":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        // This follows the gated-block shape described under tsPOSTouch. The
                        // renumbering form opens only when the dongle is present or DoNotOpen
                        // allows it.
                        new FrmEnumerateAgain().ShowMe();
                        break;
                    }
                case "trSearchAndReplace":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        // This command returns whatever SearchAndReplace produces for the two
                        // keys, rather than a form built here.
                        return SearchAndReplace(Key1, Key2);
                    }
                case "trKeyboardShortCut":
                    new FrmShortCuts().ShowMe();
                    break;
                case "trDataChangesLog":
                    // This reads setting 94 from ObdavoAccts. A value of 0 means the changes log is
                    // not available, so message 2218 is shown.
                    if (Functions.GetNumber("select ObdavoAccts.Value from ObdavoAccts where Code=94", DataAccessingType.Query_Data) == 0)
                    {
                        Functions.MsgBox(TextOfLanguages.Text(2218));
                        return null;
                    }
                    // Only after the changes-log setting passes does the form open, with the
                    // command name as its argument.
                    new FrmDataChangesLog().ShowMe(CommandName);
                    break;
                case "trServerEventsLog":
                    // The negated test means a version of 10 or more opens the viewer. Below 10,
                    // message 851 is shown. Either way the call ends at the final return null.
                    if (!(DatabaseProperties.ServerVersion < 10))
                        new EventsViewer().ShowMe(CommandName);
                    else
                        Functions.MsgBox(TextOfLanguages.Text(851));
                    break;
                case "trExtendEventsLog":
                    // RtlForm is cast to DataForm without a type test. A null RtlForm passes
                    // through the cast as null, and any other form type throws
                    // InvalidCastException here.
                    new FrmRecordEvents().ShowMe((DataForm) RtlForm);
                    break;
                case "trMainPage":
                    // The main page is closed first. The picture is then hidden and the main
                    // search panel shown, in place of the main page.
                    CloseMainPage();
                    ProgramEntry.MainForm.MnPic.Visible = false;
                    ProgramEntry.MainForm.formMainSearch1.Show();
                    break;
                case "trCalculator":
                    new FrmCalculator().ShowMe();
                    break;
                case "trResetConnection":
                    // The connection is closed only if it is currently open, so ResetConnection
                    // starts from a closed state. Its boolean result chooses between message 864
                    // and message 846.
                    if (Statics.DataConnection.State == ConnectionState.Open)
                        Statics.DataConnection.Close();
                    if (ResetConnection())
                        Functions.MsgBox(TextOfLanguages.Text(864)); //"تم اعادةالاتصال بنجاح";
                    else
                        Functions.MsgBox(TextOfLanguages.Text(846));
                    //"لايمكن اعادة الاتصال بالنظام - الرجاء اعادة تشغيل البرنامج مرة أخرى ";
                    break;
                case "trExportData":
                    new FrmExportData().ShowMe();
                    break;
                case "trImportData":
                    // The import form is constructed with an empty string argument, not with Key1.
                    new FrmImportData("").ShowMe();
                    break;
                case "trLeaveProgram":
                    // The main page is closed before ProgramEntry.RaiseReady is called.
                    CloseMainPage();
                    ProgramEntry.RaiseReady();
                    break;
                case "trCheckSystem":
                    {
                        try
                        {
                            // CatchAllErrors is cleared for the permission check and the database
                            // update. It is set back to true on the refusal path and again after
                            // UpdateDatabase returns.
                            CatchAllErrors = false;
                            if (!AllowCommand(CommandName, ICommandType.Command))
                            {
                                Functions.MsgBox(TextOfLanguages.Text(697));
                                CatchAllErrors = true;
                                return null;
                            }
                        }
                        catch
                        {
                        }

                        // UpdateDatabase runs after the try block. The empty catch lets execution
                        // reach it when AllowCommand throws.
                        UpdateDatabase();
                        CatchAllErrors = true;
                        break;
                    }
                case "trExtensionCard":
                    {
                        new FrmSpTerms().ShowMe();
                        break;
                    }
                case "trDatabaseBackup":
                    // Example: an ID of 1 opens the backup form through ShowMeAsDialog, while 0 or
                    // a negative ID opens it through ShowMe.
                    if (ID > 0)
                        new FrmBackUPDatabase().ShowMeAsDialog();
                    else
                        new FrmBackUPDatabase().ShowMe();
                    break;
                case "trDatabaseRestore":
                    new FrmRestoreDatabase().ShowMe();
                    break;
                case "trGroupsPermissions":
                    new FrmUsersGroupsAdministration().ShowMe(Key1);
                    break;
                case "trGroupsUsers":
                    new FrmUsersAdministration().ShowMe(Key1);
                    break;
                case "trWindowsViewPage":
                    // The main page setup form goes through OpenRibbonForm with true, while the
                    // selected-page setup on the next case opens through its own ShowMe with Key1.
                    OpenRibbonForm(new FrmMainPageSetUp(), true);
                    break;
                case "trSelectedViewPage":
                    new SpFrmMainPageSetUp().ShowMe(Key1);
                    break;
                case "trOptions":
                    new FrmOptions().ShowMeAsDialog();
                    break;
                case "trWindowsSystemOutGroup":
                    CloseMainPage();
                    // The date group is hidden before the permission check. It becomes visible
                    // again only on the path that builds a new FrmMainPage, so a refused
                    // permission leaves it hidden.
                    ProgramEntry.MainForm.GrDateGroup.Visible = false;
                    if (AllowCommand(CommandName, ICommandType.Command))
                    {
                        // The query returns the current user's row only when the user's GroupCode
                        // equals the Value of setting 93 in Esyaccts. The user ID is placed into
                        // the SQL text by string concatenation.
                        var r = Functions.GetTBReader(
                            "select Users.* from ObdavoUsers as Users inner join Esyaccts as accts on Users.GroupCode = accts.Value where Accts.Code = 93 and Users.Code = " + DatabaseProperties.CurrentUser.UserID, DataAccessingType.Inside_Query);
                        var check = false;
                        // A custom main page is built only when a row came back, the current group
                        // is not a separate group, and the row's MainPage field has text.
                        // FrmMainPage is then opened as a restricted form and the date group is
                        // shown again.
                        if (r.Read())
                            if (!Dalratra.Classes.Database.UserProperties.Group.SeparateGroup &&
                                !Functions.NoText(r["MainPage"]))
                            {
                                ProgramEntry.MainPage = new FrmMainPage(ProgramEntry.MainForm.mTh);
                                OpenRestriktedForm(ProgramEntry.MainPage);
                                ProgramEntry.MainForm.GrDateGroup.Visible = true;
                                check = true;
                            }

                        // Without such a row, the command falls back to trMainPage through
                        // RunCommand with just the command name. This step is reached only when
                        // AllowCommand allowed the command.
                        if (!check)
                            RunCommand("trMainPage");
                    }

                    break;
                case "trInformation":
                    if (ProgramProperties.ProgramLoaded)
                    {
                        // Any dialog already open is marked IsOpen false before
                        // ProgramEntry.InfoDialog is replaced. The new dialog is built from the
                        // active control's value. Nothing happens until
                        // ProgramProperties.ProgramLoaded is true.
                        if (ProgramEntry.InfoDialog != null)
                            Functions.SetObjectProperty(ProgramEntry.InfoDialog, "IsOpen", false);
                        ProgramEntry.InfoDialog = new InformationsForm(Functions.GetActiveControlValue());
                        ProgramEntry.InfoDialog.ShowMe();
                    }

                    break;
                case "trRateExchanges":
                    // In this group, report permission comes first and the licence gate sits
                    // inside it. When AllowOpenReport is false, DoNotOpen is never consulted and
                    // the method returns null.
                    if (AllowOpenReport(CommandName))
                    {
                        if (!dongleValue)
                            if (DatabaseValues.DoNotOpen()) return null;
                        new RpRateExchanges().ShowMe(CommandName);
                    }

                    break;
                case "trAccountsCrossReports":
                    if (AllowOpenReport(CommandName))
                    {
                        if (!dongleValue)
                            if (DatabaseValues.DoNotOpen()) return null;
                        new AccountsCrossReports().ShowMe(CommandName);
                    }

                    break;
                case "Balances_byDate_byAccount":
                    if (AllowOpenReport(CommandName))
                    {
                        if (!dongleValue)
                            if (DatabaseValues.DoNotOpen()) return null;
                        new FinancialStatements().ShowMe(CommandName);
                    }

                    break;
                case "Balances_byAccount_Period":
                    // This statement needs only the licence gate, with no report permission check,
                    // and it receives Key1 rather than the command name.
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new FinancialStatementsCards().ShowMe(Key1);
                    break;
                case "trCardsCrossReports":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new CardsCrossReports().ShowMe(CommandName);
                    break;
                case "GL_totals":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new TotalsGeneralLedger().ShowMe(CommandName);
                    break;
                case "trTaxReport":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new FrmTaxReport().ShowMe(CommandName);
                    break;
                case "trActivitySummari":
                    new CardsActivitySummary().ShowMe(CommandName);
                    break;
                case "rpCurrenciesExchanges":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new RateExchangesReport().ShowMe(CommandName);
                    break;
                case "trAccountsCard":
                    new AccountsCards().ShowMe(Key1);
                    break;
                case "trDynamicdAccountCard":
                    new DynamicAccounts().ShowMe(Key1);
                    break;
                case "trCurrenciesPrices":
                    // Unlike the report cases, this one shows message 697 itself when AllowCommand
                    // refuses.
                    if (!AllowCommand(CommandName, ICommandType.Command))
                    {
                        Functions.MsgBox(TextOfLanguages.Text(697));
                        return null;
                    }

                    new CurrenciesPrices().ShowMe();
                    break;
                case "trJurnalEntry":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // When OnDate is null, the journal keeps its own default date. Otherwise
                    // InDate.DefaultValue is set before ShowMe. DefaultGuide is fixed to "JNL",
                    // and the journal form is returned to the caller.
                    var f9 = new JournalEntry();
                    if (OnDate != null)
                        f9.InDate.DefaultValue = OnDate.Value;
                    Functions.SetObjectProperty(f9, "DefaultGuide", "JNL");
                    f9.ShowMe(Key1);
                    return f9;
                case "trFilnalClosing":
                    new ClosingAccounts().ShowMe(Key1);
                    break;
                case "trDueDatesReport":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new InvoicesReceivablesAges().ShowMe(Key1);
                    break;
                case "trVoucherEntry":
                    new FrmOperationsBuilder().ShowMe(Key1);
                    break;
                case "trAccountGuide":
                    new XtrAccountGuide().ShowMe();
                    break;
                case "CCenterGuide":
                    new XtrCostCenterGuide().ShowMe();
                    break;
                case "trBranchsGuide":
                    new XtrBranchsGuide().ShowMe();
                    break;
                case "trProjectsGuide":
                    new XtrProjectsGuide().ShowMe();
                    break;
                case "trCreditCard":
                    new CreditsCards().ShowMe(Key1);
                    break;
                case "Show_SubLedger":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The licence gate runs first, then the report permission. The sub-ledger is
                    // returned only when both pass; otherwise break leads to null.
                    if (AllowOpenReport(CommandName))
                    {
                        var f1 = new GeneralLadgerXtr();
                        // This report receives the caller's ID as its first argument, where most
                        // reports of this shape get 0.
                        f1.ShowMe(ID, Key1, false, CommandName);
                        return f1;
                    }

                    break;
                case "trCurrencyExchangeReport":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    if (AllowOpenReport(CommandName))
                        new CurrencyExchangeReport().ShowMe(ID, Key1, false, CommandName);
                    break;
                case "trContracts":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    if (AllowOpenReport(CommandName))
                        new FrmContractsRB().ShowMe(ID, Key1, false, CommandName);
                    break;
                case "Show_TrialBalance":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    if (AllowOpenReport(CommandName))
                        new TrialBalanceXtr().ShowMe(CommandName);
                    break;
                case "Show_Activity_Report":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    if (AllowOpenReport(CommandName))
                        new DailyActivity().ShowMe(CommandName);
                    break;
                case "Show_Journal":
                    if (AllowOpenReport(CommandName))
                        new GeneralJournal().ShowMe(CommandName);
                    break;
                case "Show_Cards_Balances":
                    if (AllowOpenReport(CommandName))
                        new CardsBalances().ShowMe(CommandName);
                    break;
                case "trVouchersProperties":
                    new BondsManagment().ShowMe();
                    break;
                case "trVouchersForms":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The voucher opener always gets ProgramEntry.MainForm, never RtlForm.
                    // UseDefaults and OnDate are forwarded, and OpenBond's result becomes this
                    // method's result.
                    return OpenBond(Key1, ProgramEntry.MainForm, Key2, UseDefaults, OnDate);
                case "trNotePapersForms":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The note-paper opener gets the main form and Key2. Its result is discarded.
                    OpenNotePapre(Key1, ProgramEntry.MainForm, Key2);
                    break;
                case "trCurrencies":
                    new CurrenciesCards().ShowMe(Key1);
                    break;
                case "trCostCenterCard":
                    new CostCenters().ShowMe(Key1);
                    break;
                case "trProjectsCard":
                    new Projects().ShowMe(Key1);
                    break;
                case "trBranchsCard":
                    new Branchs().ShowMe(Key1);
                    break;
                case "trNewFinunceCycle":
                    // BuildNewFinanceCycle runs with no licence or permission gate in this method.
                    BuildNewFinanceCycle();
                    break;
                case "trBalanceIntervals":
                    if (AllowOpenReport(CommandName))
                        new BalancesByIntervals().ShowMe(0, Key1, false, CommandName);
                    break;
                case "trBalanceOrderlyReport":
                    if (AllowOpenReport(CommandName))
                        OpenRibbonForm(new TotalsReportNew(), 0, Key1, false);
                    break;
                case "trFxDifferenceSettelment":
                    new FrmDifferencesExchangeSettlement().ShowMe();
                    break;
                case "trMergeTowAccounts":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new MergeTowAccounts().ShowMe();
                    break;
                case "trDueNotePapers":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new DueNotePapers().ShowMe(CommandName);
                    break;
                case "trRateExchangesPricing":
                    new FrmPricingManagement().ShowMe();
                    break;
                case "trNotePapersCards":
                    var f14 = new NotePaperAdministration();
                    // Note papers are reloaded right after ShowMe returns and again when the form
                    // closes. The cached list is refreshed both at open time and after any edits
                    // made in the form.
                    f14.FormClosed += (s, e) => { DatabaseOperations.LoadNotePaper(); };
                    f14.ShowMe(Key1);
                    DatabaseOperations.LoadNotePaper();
                    break;
                case "trContractsProperties":
                    var f15 = new FrmContractAdministration();
                    // When the contract administration form closes, the handler hides the main tab
                    // and shows the main page again.
                    f15.FormClosing += (s, e) =>
                    {
                        ProgramEntry.MainForm.MainTab.Visible = false;
                        ProgramEntry.MainForm.MainPage.Visible = true;
                    };
                    f15.ShowMe();
                    break;
                case "trClosingAccount":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    if (AllowOpenReport(CommandName))
                        new ClosingAccountReport().ShowMe(CommandName);
                    break;
                case "trContractCard":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        // The contract type code from Key1 goes three places: KeysToSave["Code"],
                        // DefaultGuide, and SecondKey, which takes the entry name looked up for
                        // that code. Key2 is what gets shown.
                        var f2 = new FrmContract();
                        f2.KeysToSave["Code"] = Key1;
                        Functions.SetObjectProperty(f2, "DefaultGuide", Key1);
                        Functions.SetObjectProperty(f2, "SecondKey", DatabaseValues.EntryName(Key1));
                        f2.ShowMe(Key2);
                        break;
                    }
                case "Cost_Process":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new ExpensesDistributionProcesses().ShowMe(Key1, Key2);
                    break;
                case "Cost_oPeration":
                    new ExpensesDistributionOperations().ShowMe(Key1);
                    break;
                case "trModelsPreview":
                    new ModelsPreview_Compare().ShowMe();
                    break;
                case "trProductionDepartment":
                    // In the mini version, the production commands return null silently, with no
                    // message shown.
                    if (Statics.IsMiniVersion)
                        return null;

                    new ManufacturingGuide().ShowMe();
                    break;
                case "trProductionModels":
                    if (Statics.IsMiniVersion)
                        return null;

                    new ManufactureModelsManagment().ShowMe(Key1);
                    break;
                case "trManufacturingOrder":
                    if (Statics.IsMiniVersion)
                        return null;

                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // Example: Key1 "" and Key2 "125" look up the OrderNo guide with 125 as the
                    // argument, and the result becomes Key1. If that lookup finds nothing, or both
                    // keys were empty, the next check returns null.
                    if (Functions.NoText(Key1) && !Functions.NoText(Key2))
                        Key1 = Functions.GetString(
                            SelectStatementBuilder.FormGuide("trManufacturingOrders", "OrderNo", GuideTypes.Code), Key2, null,
                            DataAccessingType.Query_Data);
                    if (Functions.NoText(Key1))
                        return null;
                    // The order code goes to the constructor, and Key2 is what ShowMe receives.
                    new ManufacturingForm(Key1).ShowMe(Key2);
                    break;
                case "trManufacturingPreview":
                    if (Statics.IsMiniVersion)
                        return null;

                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new ManufactureModel().ShowMe(Key1);
                    break;
                case "StockOutPeriodReport":
                    // These reports open only when AllowOpenReport returns true, and they stop if
                    // DoNotOpen refuses.
                    if (AllowOpenReport(CommandName))
                    {
                        // The licence gate is nested inside the report permission check, so a
                        // refused permission skips DoNotOpen and returns null.
                        if (!dongleValue)
                            if (DatabaseValues.DoNotOpen()) return null;
                        new RpOutOfStockPeriod().ShowMe("");
                    }
                    break;
                case "XtrNegativeItems":
                    if (AllowOpenReport(CommandName))
                    {
                        if (!dongleValue)
                            if (DatabaseValues.DoNotOpen()) return null;
                        new RpNegativeItemsMovements().ShowMe("");
                    }
                    break;
                case "trXtrCustomizPrices":
                    new FrmCustomizPrices().ShowMe();
                    break;
                case "trBillsPayments":
                    new BillsPayments().ShowMe();
                    break;
                case "trAddressesGuide":
                    new AddressesGuide().ShowMe();
                    break;
                case "trOffers":
                    new OffersCards().ShowMe(Key1);
                    break;
                case "XtrProfitableitems":
                    if (AllowOpenReport(CommandName))
                    {
                        if (!dongleValue)
                            if (DatabaseValues.DoNotOpen()) return null;
                        new RpItemsProfit().ShowMe("");
                    }

                    break;
                case "trBillsReport":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The bills report has only the licence gate and opens with an empty key.
                    new RpBillsReport().ShowMe("");
                    break;
                case "XtrMonitoring":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new RelationsQuantitiesMonitoring().ShowMe("");
                    break;
                case "XtrTransferPoints":
                    new TransferPointsActions().ShowMe(Key1);
                    break;
                case "XtrAgentsPoints":
                    new RpAgentsPoints().ShowMe("");
                    break;
                case "trBills":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // Key2 is resolved only when it parses to more than 10. Example: Key2 "7"
                    // leaves Key1 empty and returns null on the next check, while Key2 "25" is
                    // looked up through the trOrderBill guide. A non-empty Key1 skips the lookup.
                    if (Functions.NoText(Key1) && Functions.GetNumber(Key2) > 10)
                        Key1 = Functions.GetString(
                            SelectStatementBuilder.FormGuide("trOrderBill", "OrderNo", GuideTypes.Code), Key2, null,
                            DataAccessingType.Query_Data);
                    if (Functions.NoText(Key1))
                        return null;
                    // The order bill form is returned, so the caller keeps a reference to it.
                    var f12 = new FrmOrderBill();
                    f12.ShowMe(Key1, Key2);
                    return f12;
                case "trSetOperationsTypes":
                    if (Statics.IsMiniVersion)
                        return null;

                    new WorkflowsAdministration().ShowMe();
                    break;
                case "trItemtypes":
                    new VariableUnits().ShowMe(Key1, Key2);
                    break;
                case "trTransferNumbers":
                    if (Statics.IsMiniVersion)
                        return null;

                    new TransfersAdministration().ShowMe();
                    break;

                case "XtraProgressBills":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new BillsStages().ShowMe(CommandName);
                    break;
                case "trItemsCard":
                    // Functions.IsEmpty receives both keys, and whatever it returns is what the
                    // items form is shown with.
                    new ItemsCards().ShowMe(Functions.IsEmpty(Key1, Key2));
                    break;
                case "trAdjustemetInventoryBill":
                    if (Statics.IsMiniVersion)
                        return null;

                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The adjustment bill opens only when at least one store exists with a code
                    // other than 0. Example: a table holding only store 0 counts 0 and shows
                    // message 675. When the bill does open, it is returned.
                    if (Functions.GetNumber("select count(Code) from ObdavoStores where Code<>0", DataAccessingType.Field_In_Table) > 0)
                    {
                        var f3 = new InventoryAdjustmentBill();
                        f3.ShowMe(Key2);
                        return f3;
                    }

                    Functions.MsgBox(TextOfLanguages.Text(675));
                    break;
                case "trItemsGroup":
                    new GroupsCards().ShowMe(Key1);
                    break;
                case "trItemsPrices":
                    new FrmUpdateBalancePrices().ShowMe();
                    break;
                case "InventorySittings":
                    if (Statics.IsMiniVersion)
                        return null;

                    new InventorySittings().ShowMe();
                    break;
                case "trItemsGuide":
                    new XtrItemsGuide().ShowMe();
                    break;
                case "trStoress":
                    new XtrStoresGuide().ShowMe();
                    break;
                case "trAgents":
                    new XtrAgentsGuide().ShowMe();
                    break;
                case "ItemsProfitability":
                    // ItemsProfitability receives Key1 and runs with no gate in this method.
                    ItemsProfitability(Key1);
                    break;
                case "PaymentsTimes":
                    OpenRibbonForm(new FrmPaymentsTimes());
                    break;
                case "trFormItemsProfits":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    if (AllowOpenReport(CommandName))
                        new ItemsCrossReports().ShowMe(0, Key1, false, CommandName);
                    break;
                case "trItemActivtiyReport":
                    if (AllowOpenReport(CommandName))
                        new ItemActivityReportXtra().ShowMe(0, Key1, false, CommandName);
                    break;
                case "trStockRearrangement":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The licence gate runs before the report permission. The checklist form is
                    // returned only when both pass.
                    if (AllowOpenReport(CommandName))
                    {
                        var f4 = new InventoryCheckListXtra();
                        f4.ShowMe(CommandName);
                        return f4;
                    }

                    break;
                case "trBalances":
                    if (AllowOpenReport(CommandName))
                        new AgentsBalances().ShowMe(CommandName);
                    break;
                case "trRestaurant":
                    // The restaurant command first runs trWindowsSystemOutGroup, with its page
                    // setup and permission check, and only then reads Statics.UserPOS.
                    RunCommand("trWindowsSystemOutGroup");
                    var showView = Statics.UserPOS;
                    // A view is opened only when the user's POS value parses above 0. Example: "3"
                    // opens the restaurant view for that value, and "" or "0" leaves only the
                    // window change made above.
                    if (Functions.GetNumber(showView) > 0)
                    {
                        var f = new RestaurantView();
                        f.ShowME(showView, true);
                    }

                    break;
                case "trAssetsBills":
                    new AssetsBillManagment().ShowMe();
                    break;
                case "trAssetInvoices":
                    new FrmBillsTypes().ShowMe(Key1);
                    break;
                case "trBarcodePrinting":
                    var cur = ProgramEntry.MainForm.GetActiveForm();
                    // The barcode printer starts from the active bill form's CurrentGuide when the
                    // active form is a FrmBill. Otherwise ss is still empty and the printer opens
                    // with no guide.
                    if (cur is FrmBill)
                        ss = ((DataForm) cur).CurrentGuide;
                    new PtPrintBarcode(ss).ShowMe();
                    break;
                case "TouchPOS":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        // The bill form opener's result, built from both keys and OnDate, is
                        // returned directly.
                        return OpenBillForm(Key1, Key2, OnDate);
                    }
                case "trPOSBills":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        // The borrow bill opener gets the main form, both keys, UseDefaults and
                        // OnDate, and its result is returned.
                        return OpenBorrowBillForm(Key1, ProgramEntry.MainForm, Key2, UseDefaults, OnDate);
                    }
                case "POS":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // OpenPOS receives true and the caller's RtlForm, and its result is returned.
                    return OpenPOS(Key1, Key2, true, RtlForm);
                case "trAgentCard":
                    {
                        // This case returns ShowMe's own return value, not the form instance.
                        return new AgentsCards().ShowMe(Functions.IsEmpty(Key1, Key2));
                    }
                case "trWarehouses":
                    // The full namespace path is written out for Warehouses in this call.
                    new Dalratra.Forms.DataEntry.Warehouses.Warehouses().ShowMe(Key1);
                    break;
                case "trAgentsGroups":
                    new AgentsGroups().ShowMe(Key1);
                    break;
                case "trStockTransfares":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // Example: Key1 "42" parses above 0 and is replaced by the wTransfer guide
                    // lookup on TransNo. Key1 "" or "0" reaches the transfer form unchanged. An
                    // empty lookup result still opens the form.
                    if (Functions.GetNumber(Key1) > 0)
                        Key1 = Functions.GetString(
                            SelectStatementBuilder.FormGuide("wTransfer", "TransNo", GuideTypes.Code), Key1, null,
                            DataAccessingType.Query_Data);
                    new StockTransfare().ShowMe(Key1);
                    break;
                case "ManufactorRent":
                    // The rent bill form, like the maintenance forms below, opens through
                    // OpenRibbonForm with no arguments besides the form.
                    OpenRibbonForm(new RentBillManagment());

                    break;
                case "XtrProfitabilitySales":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    if (AllowOpenReport(CommandName))
                        new ProfitabilityOfSalesXtr().ShowMe(0, Key1, false, CommandName);
                    break;

                case "trAgentStatement":
                    if (AllowOpenReport(CommandName))
                        new AgentStatementXtra().ShowMe(0, Key1, false, CommandName);
                    break;
                case "trMergeTowItems":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new SpMergeTowItems().ShowMe();
                    break;
                case "trPOSManagment":
                    new PointOfSaleManagment().ShowMe();
                    break;
                case "XtrBillsProfitability":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The licence gate runs before the report permission here too, and the report
                    // gets the command name.
                    if (AllowOpenReport(CommandName))
                        new ProfitabilityOfBillsItems().ShowMe(CommandName);
                    break;
                case "trStages":
                    new FrmStages().ShowMe();
                    break;
                case "trDashboard":
                    new FrmDashBoard().ShowMe();
                    break;
                case "XtrDesignForm":
                    new DesignForm().ShowMeAsDialog();
                    break;
                case "ProgramArchive":
                    new ArchiveGuide().ShowMe();
                    break;
                case "XtrPreviewTypes":
                    new FrmCategoriesTypes().ShowMe();
                    break;
                case "trProgramForms":
                    {
                        try
                        {
                            // A refused permission shows message 697 and returns null. If
                            // AllowCommand throws, the empty catch lets execution go on and open
                            // the forms guide.
                            if (!AllowCommand(CommandName, ICommandType.Command))
                            {
                                Functions.MsgBox(TextOfLanguages.Text(697));
                                return null;
                            }
                        }
                        catch
                        {
                        }

                        new FormsGuide().ShowMe();
                        break;
                    }
                case "trReportBuilder":
                    new ReportBuilder().ShowMe();
                    break;
                case "trTechnicalRepMaintenanceSettings":
                    new FrmMaintenanceSettings().ShowMe();
                    break;
                case "trTechnicalRepMaintenanceOptions":
                    new OperationsTypes().ShowMe();
                    break;
                case "trTechnicalRepMaintenanceScans":
                    OpenRibbonForm(new CustomerRcpt());

                    break;
                case "trTechnicalRepMaintenanceFix":
                    OpenRibbonForm(new FixingPart());

                    break;
                case "trTechnicalRepMaintenanceDeliver":
                    OpenRibbonForm(new ReadyForDeliver());

                    break;
                case "trTechnicalRepMaintenance":
                    // The maintenance receipt goes through OpenRibbonForm with the caller's ID and
                    // Key1, unlike its sibling maintenance forms.
                    OpenRibbonForm(new Receipt(), ID, Key1, false);

                    break;
                case "trTechnicalsCards":
                    new TechnicalsCards().ShowMe(Key1);
                    break;
                case "trReceiver":
                    new Receiver().ShowMe(Key1);
                    break;
                case "trRpMatchingwithEntranceDevice":
                    new RpMatchingwithEntranceDevice().ShowMe(Key1);
                    break;
                case "trEmployeesCards":
                    new GymEmployeesCards().ShowMe();
                    break;
                case "trSubscriptionsContract":
                    // A missing dongle shows the demo message and refuses, as ClubCard does. The
                    // contract setting must then parse above 5, otherwise message 142 is shown.
                    if (!dongleValue)
                    {
                        DatabaseValues.ShowDemoMsg();
                        return null;
                    }

                    if (Functions.GetNumber(GymProperties.SubscriptionsContract) > 5)
                        new FrmSubscriptionsCards().ShowMe();
                    else
                        Functions.MsgBox(TextOfLanguages.Text(142));

                    break;
                case "trSubscriptionsReport":
                    new FrmSubscriptionsReport().ShowMe(Key1);
                    break;
                case "trSportCards":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new FrmSportCard().ShowMe(Key1);
                    break;
                case "SalesCash":
                    // BuildSales is called with both keys, with no licence gate, and its result is
                    // returned.
                    return BuildSales(Key1, Key2);
                case "trEmployeesCard":
                    new NEmployeesCards().ShowMe(Key1);
                    break;
                case "trDaysOffWorkTypes":
                    new DaysOffTypesManagments().ShowMe(Key1);
                    break;
                case "trHrCompanyAdministration":
                    // HR company administration opens through ShowMeAsDialog rather than ShowMe.
                    new HRCAdministration().ShowMeAsDialog();
                    break;
                case "tsAbsenceTypesGuide":
                    new HrCAbsenceTypes().ShowMe(Key1, Key2);
                    break;
                case "trShiftsTypesGuide":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new FullAttendanceTypes().ShowMe(Key1);
                    break;
                case "trHRStaffLoansReport":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new HRStaffLoansReport().ShowMe(Key1);
                    break;
                case "HRSalariesCalculationTypes":
                    new HRSalariesCalculationTypes().ShowMe(Key1);
                    break;
                case "trHrSalariesEntries":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new SalariesSlipReport().ShowMe(Key1);
                    break;
                case "hrImportAttendanceLogsFirstTime":
                    new ImportAttendanceLogs().ShowMe(Key1);
                    break;
                case "trOutMission":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new ExternalMissions().ShowMe(Key1);
                    break;
                case "trOutMissionTypes":
                    new ExternalMissionsTypes().ShowMe(Key1);
                    break;
                case "trHrAddtions":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The salary slip receives both keys after the licence gate.
                    new FrmSalarySlip().ShowMe(Key1, Key2);
                    break;
                case "trSlipsTypes":
                    new FrmSlipTypes().ShowMe(Key1);
                    break;
                case "hrImporFiletTypesGuide":
                    new HRImportFilesTypes().ShowMe(Key1);
                    break;
                case "trHR_StartWork":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new FrmBeginningCard().ShowMe(Key1);
                    break;
                case "trHREndWork":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        var f5 = new StoppingCards();
                        f5.ShowMe(Key1);
                        // Several HR commands, including this one, return their form. Others in
                        // this area only break and return null.
                        return f5;
                    }
                case "trDocRefinement_Managment":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new EmployeeRefinement().ShowMe(Key1);
                    break;
                case "trEmployeeInformations":
                    new FrmEmployeesInformations().ShowMe(Key1);
                    break;
                case "trContractOverTime":
                    new HrContractedOvertime().ShowMe(Key1);
                    break;
                case "trVacationsTypes":
                    new FrmVacationsTypes().ShowMe(Key1);
                    break;
                case "trCutOffVacation":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        var f6 = new CutoffVacation();
                        f6.ShowMe(Key1);
                        return f6;
                    }
                case "trHREmployeeRefinement":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        var f7 = new RefinementCards();
                        f7.ShowMe(Key1);
                        return f7;
                    }
                case "trHrAddtions_Menu":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new AdditionsandDeductions().ShowMe(Key1);
                    break;
                case "HRAddition_Deductions_TypesGuide":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new AdditionsAndDeductionsTypes().ShowMe(Key1);
                    break;
                case "trHRContractsCards":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new FrmHRContract().ShowMe(Key1);
                    break;
                case "HR_TransactionsUsersReports":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new SalariesReport().ShowMe(Key1);
                    break;
                case "HR_VacationView":
                    new ViewVacations().ShowMe();
                    break;
                case "HR_VacationEntry":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new VacationsCards().ShowMe(Key1);
                    break;
                case "trRpEmployeeAttendance":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        var f10 = new RpEmployeeAttendance();
                        f10.ShowMe(Key1);
                        return f10;
                    }
                case "trEmployeeTimecard":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    new HRTimeCard().ShowMe(Key1);
                    break;
                case "trMainSectionCardsGuide":
                    // The first MainSections code is read with an inside query. When no code comes
                    // back, message 851 is shown and null returned.
                    ss = Functions.GetString("select MainSections.Code from MainSections", DataAccessingType.Inside_Query);
                    if (Functions.NoText(ss))
                    {
                        Functions.MsgBox(TextOfLanguages.Text(851));
                        return null;
                    }

                    var f8 = new SectionCards();
                    // The section cards form is given that main section code before ShowMe.
                    f8.MainSectionGuide = ss;
                    f8.ShowMe(Key1);
                    break;
                case "trHRSectionsCards":
                    new HRSectionsGuide().ShowMe();
                    break;
                case "trHRBServer":
                    new FrmHRMangment().ShowMe();
                    break;
                case "OpenFPFrmNew":
                    new FingerprintMonitor().ShowMe();
                    break;
                case "OpenFullCompnay":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // With Key1 empty, Key2 is required and is looked up through the company guide
                    // on CompanyName. This lookup uses Field_In_Table access, where the other key
                    // lookups here use Query_Data. Example: both keys empty returns null at once.
                    if (Functions.NoText(Key1))
                    {
                        if (Functions.NoText(Key2))
                            return null;
                        Key1 = Functions.GetString(
                            SelectStatementBuilder.FormGuide("HRBCompany", "CompanyName", GuideTypes.Code), Key2, null,
                            DataAccessingType.Field_In_Table);
                    }

                    if (Functions.NoText(Key1))
                        return null;

                    new FullAttendance().ShowMe(Key1, Key2);
                    break;
                case "HR_SectionAttendances":
                    // Section attendance resolves Key1 the same way, through the trSections guide
                    // on CostCenter, but it has no licence gate.
                    if (Functions.NoText(Key1))
                    {
                        if (Functions.NoText(Key2))
                            return null;
                        Key1 = Functions.GetString(
                            SelectStatementBuilder.FormGuide("trSections", "CostCenter", GuideTypes.Code), Key2, null,
                            DataAccessingType.Query_Data);
                    }

                    if (Functions.NoText(Key1))
                        return null;
                    var f11 = new GeneralAttendance();
                    // The section's Permanence field is converted with EnCoding.Val. A value above
                    // 0 switches the form to ShowPermanence before it is shown.
                    if (EnCoding.Val(Functions.GetString(
                            SelectStatementBuilder.FieldValueForGuide("trSections", GuideTypes.Code, "Permanence"), Key1, null,
                            DataAccessingType.Field_In_Table)) > 0)
                        f11.ShowPermanence();
                    // CurrentGuide takes the caller's Key2, even when Key1 came from the lookup,
                    // and Key1 is what ShowMe receives.
                    f11.CurrentGuide = Key2;
                    f11.ShowMe(Key1);

                    break;
                case "NEmployeesCards":
                    new EmployeesCards().ShowMe(Key1);
                    break;
                case "trEmployeesAttendances":
                    new AttendanceAdministration().ShowMe();
                    break;
                case "trClassRoomCard":
                    new FrmHalls().ShowMe(Key1);
                    break;
                case "TrMarkEntry":
                    // The mark entry form and the methods guide are shown without keys and
                    // returned to the caller.
                    var f16 = new FrmEnterMarks();
                    f16.ShowMe();
                    return f16;
                case "trMethodsGuide":
                    var f17 = new MethodsGuide();
                    f17.ShowMe();
                    return f17;
                case "trEduActiveNowCard":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        var f18 = new FrmWantCource();
                        // DefaultGuide is the text returned by the NamesTypes query for
                        // EduUserTypes with arguments 1 and 7, and it is set before ShowMe.
                        Functions.SetObjectProperty(f18, "DefaultGuide",
                            Functions.GetString(DatabaseValues.NamesTypes("EduUserTypes", 1, 7), DataAccessingType.Inside_Query));
                        f18.ShowMe(Key1);
                        return f18;
                    }
                case "trCourseGuide":
                    {
                        var f19 = new FmCources();
                        f19.ShowMe(Key1);
                        return f19;
                    }
                case "trMediaTypesCard":
                    new FrmMediaTypes().ShowMe();
                    break;
                case "trRepHallReservation":
                    new FrmHallReservations().ShowMe();
                    break;
                case "trCallsLogCard":
                    new FrmCallingLog().ShowMe();
                    break;
                case "trCallsTopicsCard":
                    new FrmCallsTopics().ShowMe();
                    break;
                case "trAdverManners":
                    new FrmMediaManners().ShowMe();
                    break;
                case "trEduActivePersonCard":
                    new FrmStudents().ShowMe(Key1);
                    break;
                case "trEduInterests":
                    new AgentsInterests().ShowMe();
                    break;
                case "trEduWants":
                    new AgentsWants().ShowMe();
                    break;
                case "trMethodsCard":
                    new MethodsCards().ShowMe(Key1);
                    break;
                case "trStudyOrderWindow":
                    new StudyManagment().ShowMe();
                    break;
                case "trRepEduActiveAccompls":
                    new FrmSetCource().ShowMe();
                    break;
                case "trEduActiveCard":
                    {
                        var f20 = new CourceAttendance();
                        f20.ShowMe(Key1);
                        return f20;
                    }
                case "trTeacherGuide":
                    new FrmTeachers().ShowMe(Key1);
                    break;
                case "trRepCallsLogView":
                    new CallingLogView().ShowMe(0, Key1, false, CommandName);
                    break;
                case "trRepEduInstallmentsBonds":
                    // The course attendance view is opened with an empty key and null as its
                    // second argument.
                    new FrmCourseAttendanceView().ShowMe("", null);
                    break;
                case "trMergeBills":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        new FrmMergeBills().ShowMe();
                        break;
                    }
                case "trReceivePayment":
                    var f21 = new FrmCourseRecipt();
                    // The try block covers both the default-guide lookup and ShowMe. A failure in
                    // either shows message 851, but the form is still returned even if it never
                    // opened.
                    try
                    {
                        Functions.SetObjectProperty(f21, "DefaultGuide",
                            Functions.GetString(DatabaseValues.NamesTypes("EduUserTypes", 1, 6), DataAccessingType.Inside_Query));
                        f21.ShowMe(Key1);
                    }
                    catch
                    {
                        Functions.MsgBox(TextOfLanguages.Text(851));
                    }

                    return f21;
                case "trPullbackBond":
                    var f22 = new WithdrawalBond();
                    try
                    {
                        // Same pattern as trReceivePayment, with argument 2 for the default-guide
                        // query. On any exception, message 851 appears and the form is still
                        // returned.
                        Functions.SetObjectProperty(f22, "DefaultGuide",
                            Functions.GetString(DatabaseValues.NamesTypes("EduUserTypes", 1, 2), DataAccessingType.Inside_Query));
                        f22.ShowMe(Key1);
                    }
                    catch
                    {
                        Functions.MsgBox(TextOfLanguages.Text(851));
                    }

                    return f22;
                case "trReceiptchequeCard":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    {
                        // Each cheque command passes a new cheque form to OpenNormalEnterData.
                        // Only this one and the two at the end return its result; the others
                        // discard it and end with null.
                        return OpenNormalEnterData(new FrmReceiptCheque());
                    }
                case "trHandOverCheque":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    OpenNormalEnterData(new FrmEndorseCheque());

                    break;
                case "trDepositingCheque":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    OpenNormalEnterData(new FrmDepositCheque());

                    break;
                case "trDateChequeBond":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    OpenNormalEnterData(new FrmDepositOfFeeCollection());

                    break;
                case "trCancelsReceivableChequeCarryOver":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    OpenNormalEnterData(new FrmReturnReceivableCheque());

                    break;
                case "trCancelsChequeCarryOver":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    OpenNormalEnterData(new FrmReturnCheque());

                    break;
                case "trCuttingHandOverCheque":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    OpenNormalEnterData(new FrmReturnEndorsementCheque());

                    break;
                case "trChequesFeePayable":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    // The payable-cheque and returned-paid-cheque commands hand
                    // OpenNormalEnterData's result back to the caller after the licence gate.
                    return OpenNormalEnterData(new FrmPayCheque());
                case "trCancelsChequesRecivePayment":
                    if (!dongleValue)
                        if (DatabaseValues.DoNotOpen()) return null;
                    return OpenNormalEnterData(new FrmReturnPaiedCheque());
            }

            // Cases that end with break, and any command name with no matching case, arrive here
            // and return null.
            return null;
        }
    }
}
