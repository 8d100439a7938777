/*
 * Fills ribbon groups on the main form with command buttons built from database rows: salary
 * slips, general attendance, full attendance, POS templates and asset bills. Each loader clears
 * its group, fetches a table and adds one control per row. Each control carries the row's id as
 * its command and a title in the current language. The group is then shown only if it ended up
 * with content. If the table is null, a loader returns right after clearing, so the group's
 * earlier visibility stays as it was; general attendance is the exception, because it hides its
 * group first. Users outside the admin group see only the POS templates and asset bills for their
 * current group.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Launcher;
using Dalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Properties;
using CommandType = Dalratra.Controls.Ribbon.CommandType;

namespace Dalratra.Classes
{
    public partial class DatabaseOperations
    {
        public static void LoadSalarySlipCards()
        {
            // The group is cleared before the query, so a null table leaves it empty rather than
            // stale.
            ProgramEntry.MainForm.GrSalarySlips.Controls.Clear();

            DataTable T = Functions.GetTable(" Select SlipId,SlipName,SlipArName from s_SalarySlip ", DataAccessingType.Settings);
            if (T == null)
                return;
            for (int i = 0; i < T.Rows.Count; i++)
            {
                ObdavoButton EBtn = new ObdavoButton();
                EBtn.CommandType = CommandType.SalarySlip;
                EBtn.ButLightImg = Resources.Pic101;
                EBtn.ButDarkImg = Resources.Pic101;
                EBtn.MyCommand = T.Rows[i]["SlipId"].ToString();
                // In the second language, the secondary name is used, and the primary name fills
                // in when it is empty, so no button is left untitled.
                if (!ProgramLanguage.IsSecondLang)
                    EBtn.Title = T.Rows[i]["SlipName"].ToString();
                else
                {
                    EBtn.Title = T.Rows[i]["SlipArName"].ToString();
                    if (EBtn.Title.Length == 0)
                        EBtn.Title = T.Rows[i]["SlipName"].ToString();
                }
                ProgramEntry.MainForm.GrSalarySlips.Controls.Add(EBtn);
            }
            // Visibility follows the row count: with zero slips the group is hidden.
            ProgramEntry.MainForm.GrSalarySlips.Visible = (T.Rows.Count > 0);
        }

        public static void LoadGeneralAttendance()
        {
            // This loader queries before clearing and hides the group up front, so a null table
            // leaves the group both empty and hidden.
            DataTable T = Functions.GetTable(" Select GenAttId,GenAttName,GenAttArName from s_GeneralAttendance ", DataAccessingType.Settings);

            ProgramEntry.MainForm.GrAttendance.Controls.Clear();
            ProgramEntry.MainForm.GrAttendance.Visible = false;

            string TLd = Translator.Term("There is no General Attendance to be load.");

            if (T == null)
                return;

            DataView DV = new DataView(T);
            DV.Sort = "GenAttName";
            foreach (DataRow R in DV.Table.Rows)
            {
                Control c = null;
                // CreateCommandControl may return null for a row. Such rows are skipped, which is
                // why visibility is later taken from the controls actually added.
                c = CreateCommandControl(R, T, "GenAttId", "GenAttId", CommandType.GeneralAttendance, Resources.Pic007, Resources.Pic007, TLd, "");
                if (c != null)
                    ProgramEntry.MainForm.GrAttendance.Controls.Add(c);
            }
            ProgramEntry.MainForm.GrAttendance.Visible = (ProgramEntry.MainForm.GrAttendance.Controls.Count > 0);
        }

        public static void LoadFullAttendance()
        {
            ProgramEntry.MainForm.GrFullAttendance.Controls.Clear();

            DataTable T = Functions.GetTable(" Select FullAttId,FullAttName,FullAttArName from s_FullAttendance ", DataAccessingType.Settings);
            if (T == null)
                return;
            for (int i = 0; i < T.Rows.Count; i++)
            {
                ObdavoButton EBtn = new ObdavoButton();
                EBtn.CommandType = CommandType.FullAttendance;
                EBtn.ButLightImg = Resources.Pic007;
                // Unlike the general attendance buttons, these use a different image for the dark
                // state.
                EBtn.ButDarkImg = Resources.Pic006;
                EBtn.MyCommand = T.Rows[i]["FullAttId"].ToString();
                if (!ProgramLanguage.IsSecondLang)
                    EBtn.Title = T.Rows[i]["FullAttName"].ToString();
                else
                {
                    EBtn.Title = T.Rows[i]["FullAttArName"].ToString();
                    if (EBtn.Title.Length == 0)
                        EBtn.Title = T.Rows[i]["FullAttName"].ToString();
                }
                ProgramEntry.MainForm.GrFullAttendance.Controls.Add(EBtn);
            }
            ProgramEntry.MainForm.GrFullAttendance.Visible = (T.Rows.Count > 0);
        }


        public static void LoadPOS()
        {
            DataTable T;

            // Admin-group users get every template. Everyone else gets only rows whose GroupName
            // equals the current group. Single quotes are doubled so the literal stays intact; for
            // example, Sales'North becomes Sales''North. A null group becomes an empty string.
            if (Statics.IsAdminGroup)
                T = Functions.GetTable(" Select * From V_POSFilteredTemplates ", DataAccessingType.Sales);
            else
                T = Functions.GetTable(" Select * From V_POSFilteredTemplates Where GroupName='" + (Statics.CurrentGroup ?? "").Replace("'", "''") + "' ", DataAccessingType.Sales);

            ProgramEntry.MainForm.GrPOS.Controls.Clear();
            string TLd = Translator.Term("There is nothing to be load.");

            if (T == null)
                return;

            // Visibility is set from the row count before any control is built, so it does not
            // depend on CreateCommandControl returning non-null.
            ProgramEntry.MainForm.GrPOS.Visible = (T.Rows.Count > 0);

            DataView DV = new DataView(T);
            DV.Sort = "RESOURCENAME";
            foreach (DataRow R in DV.Table.Rows)
            {
                Control MyControl = null;

                // POS_SysLevel picks the command type: 11 makes a TouchPOS button and any other
                // value a regular POS button, with the same images and id column.
                int G = Functions.CInt(R["POS_SysLevel"]);

                if (G == 11)
                {
                    MyControl = CreateCommandControl(R, T, "PosId", "100020", CommandType.TouchPOS, Resources.POSS, Resources.POS, TLd);
                }
                else
                {
                    MyControl = CreateCommandControl(R, T, "PosId", "100020", CommandType.POS, Resources.POSS, Resources.POS, TLd);
                }

                if (MyControl != null)
                    ProgramEntry.MainForm.GrPOS.Controls.Add(MyControl);
            }
        }

        public static void LoadAssetsBill()
        {
            DataTable T;
            // Non-admin users are filtered on the UserName column, compared with the current group
            // name using the same quote doubling as LoadPOS.
            if (Statics.IsAdminGroup)
                T = Functions.GetTable(" Select AssetReceiptId,AssetReceiptName,AssetReceiptArName from [V_AssetsBill] ", DataAccessingType.Settings);
            else
                T = Functions.GetTable(" Select AssetReceiptId,AssetReceiptName,AssetReceiptArName from [V_AssetsBill] " +
                                         " Where UserName='" + (Statics.CurrentGroup ?? "").Replace("'", "''") + "'", DataAccessingType.Settings);

            ProgramEntry.MainForm.GrAssetsBills.Controls.Clear();
            string TLd = Translator.Term("There is nothing to be load.");

            if (T == null)
                return;

            foreach (DataRow R in T.Rows)
            {
                ObdavoButton EBtn = new ObdavoButton();
                EBtn.CommandType = CommandType.AssetsBill;
                EBtn.ButLightImg = Resources.Bills;
                EBtn.ButDarkImg = Resources.SmallBill;
                EBtn.MyCommand = R["AssetReceiptId"].ToString();
                // The title falls back in both directions: the preferred-language name is used
                // first, and the other name when it is empty.
                if (!ProgramLanguage.IsSecondLang)
                {
                    EBtn.Title = R["AssetReceiptName"].ToString();
                    if (EBtn.Title.Length == 0)
                        EBtn.Title = R["AssetReceiptArName"].ToString();
                }
                else
                {
                    EBtn.Title = R["AssetReceiptArName"].ToString();
                    if (EBtn.Title.Length == 0)
                        EBtn.Title = R["AssetReceiptName"].ToString();
                }
                // The tooltip repeats the resolved title as its caption, with the translated hint
                // as its text.
                EBtn.ScreenTip.Caption = EBtn.Title;
                EBtn.ScreenTip.Text = TLd;
                ProgramEntry.MainForm.GrAssetsBills.Controls.Add(EBtn);
            }
            // The group is shown only when at least one bill button was added.
            ProgramEntry.MainForm.GrAssetsBills.Visible = (ProgramEntry.MainForm.GrAssetsBills.Controls.Count > 0);
        }

    }
}
