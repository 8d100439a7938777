/*
 * Holds user-interface helpers for the shared DatabaseVoids class. They reuse or open the phone
 * call sensor window, reload note papers and contracts when their forms close, and check report
 * rights for the current group. They also pass card lookups to the shared info dialog, close the
 * main page and temporary forms, and append entries to file dialog filters. Several methods work
 * through Launcher.ProgramEntry's main form, main page and info dialog. OpenBond reads one
 * BondGuids row and uses its Kind, SpecialEntry and Currency columns to decide which entry form to
 * create and show.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using FastReport;
using Dalratra.Forms;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Controls;
using Dalratra.Controls.Forms;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {

        /// <summary>
        /// Reuses the first form that FindForms returns for "PhCSrt", restoring it from minimized
        /// and raising it. A new FrmPhoneCallSensor is created only when none is found.
        /// </summary>
        private static void BringPhoneCallSensorToFront()
        {
            List<Form> lstForm = DatabaseOperations.FindForms("PhCSrt");
            if (lstForm.Count > 0)
            {
                lstForm[0].WindowState = FormWindowState.Normal;
                lstForm[0].BringToFront();
            }
            else
            {
                (new FrmPhoneCallSensor()).ShowMe();
            }
        }

        /// <summary>
        /// Reloads the note paper data once a note paper form has closed.
        /// </summary>
        private static void OnNotePaperFormClosed(Object sender, FormClosedEventArgs e)
        {
            DatabaseOperations.LoadNotePaper();
        }

        /// <summary>
        /// Hooked to FormClosing, so the contracts reload runs while the form is still closing,
        /// before FormClosed fires.
        /// </summary>
        private static void OnContractsFormClosing(Object sender, FormClosingEventArgs e)
        {
            DatabaseOperations.LoadContracts();
        }

        /// <summary>
        /// Same check as the two-argument overload, with the refusal message shown.
        /// </summary>
        public static Boolean AllowOpenReport(String ReportID)
        {
            return AllowOpenReport(ReportID, true);
        }

        public static Boolean AllowOpenReport(String ReportID, Boolean WthMsg)
        {
            // The id is passed through OperationReplacement before any check, so rights rows must
            // be stored under the replaced id.
            ReportID = DatabaseValues.OperationReplacement(ReportID);
            // Members of the admin group skip the Rights table entirely.
            if (DatabaseValues.IsAdminGroup)
                return true;
            // Looks for a group-level ('G') rights row for the current group and this report name.
            // The name is escaped and the group id is concatenated as is. Access is granted only
            // when GetNumber returns a value above zero.
            if (Functions.GetNumber("SELECT ReportName FROM Rights WHERE ((ExcType='G')) AND (ExcUserID= " + Statics.CurrentGroup + ") AND (ReportName='" + EscapeSqlText(ReportID) + "') ",
                DataAccessingType.QueryExecuteScalar) > 0)
                return true;
            // The message is optional, but false is returned either way.
            if (WthMsg)
                Functions.MsgBox("عذراً .. لا تتوفر لديك الصلاحية لتنفيذ هذا الأمر");
            return false;
        }

        /// <summary>
        /// When the calling form is an XtrForm, it is recorded as the main form's last active form
        /// before the lookup. Nothing is shown if the info dialog has not been created.
        /// </summary>
        public static void ShowInfo(String CardID, ICardType CrdTp, Form lcForm)
        {
            if (lcForm is XtrForm)
                Launcher.ProgramEntry.MainForm.SetLastActiveForm((XtrForm)lcForm);
            if (Launcher.ProgramEntry.InfoDialog != null)
                Launcher.ProgramEntry.InfoDialog.ShowInfo(CardID, CrdTp);
        }

        public static void ShowInfo(String CardID, SearchControlType CrdTp)
        {
            if (Launcher.ProgramEntry.InfoDialog != null)
                Launcher.ProgramEntry.InfoDialog.ShowInfo(CardID, CrdTp);
        }

        /// <summary>
        /// Hides the main picture and search panel, closes every form held in TempForm, then closes
        /// the main page if one exists.
        /// </summary>
        public static void CloseMainPage()
        {
            Launcher.ProgramEntry.MainForm.MnPic.Visible = false;
            Launcher.ProgramEntry.MainForm.formMainSearch1.Visible = false;
            if (TempForm != null)
            {
                foreach (Form frm in TempForm)
                    frm.Close();
            }
            if (Launcher.ProgramEntry.MainPage != null)
                Launcher.ProgramEntry.MainPage.Close();
        }

        /// <summary>
        /// Add File format to the OpenFileDialog in order to import the data
        /// </summary>
        /// <param name="FileDialog">The Dialog , which need to add the file format in</param>
        public static void AddFormateToDialogs(OpenFileDialog FileDialog, String FileFormat, String FileFormatName)
        {
            // A filter is a run of "name|pattern" pairs, so a joining bar is added only when pairs
            // already exist. Note that FileFormat is the pattern and FileFormatName the label.
            // Example: "Excel|*.xls" with ("*.csv", "CSV") becomes "Excel|*.xls|CSV|*.csv".
            if (FileDialog.Filter.Length > 0)
            {
                String tmp = FileDialog.Filter;
                FileDialog.Filter = tmp + "|" + FileFormatName + "|" + FileFormat;
            }
            else
                FileDialog.Filter = FileDialog.Filter + FileFormatName + "|" + FileFormat;
        }

        /// <summary>
        /// Add File format to the SaveFileDialog in order to export the data
        /// </summary>
        /// <param name="FileDialog">The Dialog , which need to add the file format in</param>
        public static void AddFormateToDialogs(SaveFileDialog FileDialog, String FileFormat, String FileFormatName)
        {
            // Builds the filter exactly like the OpenFileDialog overload.
            if (FileDialog.Filter.Length > 0)
            {
                String tmp = FileDialog.Filter;
                FileDialog.Filter = tmp + "|" + FileFormatName + "|" + FileFormat;
            }
            else
                FileDialog.Filter = FileDialog.Filter + FileFormatName + "|" + FileFormat;
        }

        /// <summary>
        /// Add File format to the SaveFileDialog in order to export the data
        /// </summary>
        /// <param name="FileDialog">The Dialog , which need to add the file format in</param>
        public static void AddFormateToSaveDialogs(SaveFileDialog FileDialog, String FileFormat, String FileFormatName)
        {
            // Builds the same string as the SaveFileDialog overload of AddFormateToDialogs.
            if (FileDialog.Filter.Length > 0)
            {
                String tmp = FileDialog.Filter;
                FileDialog.Filter = tmp + "|" + FileFormatName + "|" + FileFormat;
            }
            else
                FileDialog.Filter = FileDialog.Filter + FileFormatName + "|" + FileFormat;
        }

        #region Opening Forms
        /// <summary>
        /// Creates, shows and returns the entry form for a bond guide. OnKey is the operation id to
        /// load, and OnDate is used by the daily forms.
        /// </summary>
        private static Form OpenBond(String BGuide, Form MnFrm, String OnKey, Boolean UseDefaults, DateTime? OnDate)
        {
            // With no guide given, it is looked up from the live (HDel=0) bond whose OP_ID is
            // OnKey.
            if (BGuide.Length == 0)
                BGuide = Functions.GetString("Select BGuide from Bonds where OP_ID='" + EscapeSqlText(OnKey) + "' AND HDel=0",
                    DataAccessingType.QueryExecuteScalarText);
            // Rows[0] requires a live guide row; an empty result throws here.
            DataRow dr = Functions.GetTable("SELECT * FROM BondGuids WHERE BGuide='" + EscapeSqlText(BGuide) + "' AND HDel=0",
                DataAccessingType.QueryFillDataRow).Rows[0];
            // Kind 6 opens a contract and Kind 3 a note paper. Every other Kind is dispatched on
            // SpecialEntry.
            switch (Functions.CInt(dr["Kind"]))
            {
                case 6:
                    FrmContract frmCont = new FrmContract();
                    // The guide is written both to KeysToSave["OP_ID"] and to OP_ID before ShowMe
                    // loads OnKey.
                    frmCont.KeysToSave["OP_ID"] = BGuide;
                    frmCont.OP_ID = BGuide;
                    frmCont.Text = DatabaseValues.EntryName(BGuide);
                    frmCont.ShowMe(OnKey);
                    return frmCont;
                case 3:
                    // Note papers are opened with no parent form.
                    return OpenNotePapre(BGuide, null, OnKey);
                default:
                    switch ((Int32)Functions.CNumber(dr["SpecialEntry"]))
                    {
                        case 3:
                            // When an operation key is given, its stored date from
                            // DaylyDocumentary replaces the OnDate argument.
                            if (!Functions.NoText(OnKey))
                                OnDate = Functions.CDate(Functions.GetObject("SELECT OnDate FROM DaylyDocumentary WHERE OP_ID='" + EscapeSqlText(OnKey) + "' AND HDel=0",
                                    DataAccessingType.QueryExecuteScalarObject));
                            FrmDaylyDocumentary frmDocmentary = new FrmDaylyDocumentary();
                            frmDocmentary.OP_ID = BGuide;
                            // The daily forms are shown by date rather than by operation key.
                            frmDocmentary.ShowMe(OnDate);
                            return frmDocmentary;
                        case 4:
                            FrmDailyEntries frmEntries = new FrmDailyEntries();
                            frmEntries.OP_ID = BGuide;
                            frmEntries.ShowMe(OnDate);
                            return frmEntries;
                        case 2:
                            // The Currency flag chooses between the two-currency and the
                            // single-currency single bond.
                            if (Functions.CBoolean(dr["Currency"]))
                            {
                                FrmTwoCurrenciesSingleBond frmTwoCurBond = new FrmTwoCurrenciesSingleBond();
                                frmTwoCurBond.OP_ID = BGuide;
                                frmTwoCurBond.KeysToSave["OP_ID"] = BGuide;
                                frmTwoCurBond.ShowMe(OnKey);
                                return frmTwoCurBond;
                            }
                            else
                            {
                                SingleBond frmSingleBond = new SingleBond();
                                frmSingleBond.OP_ID = BGuide;
                                frmSingleBond.KeysToSave["OP_ID"] = BGuide;
                                frmSingleBond.ShowMe(OnKey);
                                return frmSingleBond;
                            }
                        case 1:
                            EntryBond frmEntryBond = new EntryBond();
                            frmEntryBond.OP_ID = BGuide;
                            frmEntryBond.KeysToSave["OP_ID"] = BGuide;
                            frmEntryBond.ShowMe(OnKey);
                            return frmEntryBond;
                        default:
                            // General bonds are prepared for the current language before ShowMe,
                            // and the Currency flag again selects the two-currency variant.
                            if (Functions.CBoolean(dr["Currency"]))
                            {
                                FrmTwoCurrenciesBond frmTwoCurrenciesBond = new FrmTwoCurrenciesBond();
                                Voids.PrepareForLanguage(frmTwoCurrenciesBond);
                                frmTwoCurrenciesBond.KeysToSave["OP_ID"] = BGuide;
                                frmTwoCurrenciesBond.OP_ID = BGuide;
                                frmTwoCurrenciesBond.ShowMe(OnKey);
                                return frmTwoCurrenciesBond;
                            }
                            else
                            {
                                FrmBond frmBond = new FrmBond();
                                Voids.PrepareForLanguage(frmBond);
                                frmBond.KeysToSave["OP_ID"] = BGuide;
                                frmBond.OP_ID = BGuide;
                                frmBond.ShowMe(OnKey);
                                return frmBond;
                            }
                    }
            }
        }
        #endregion
    }
}
