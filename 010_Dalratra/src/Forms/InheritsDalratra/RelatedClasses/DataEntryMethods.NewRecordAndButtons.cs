/*
 * Resets the data-entry controls of a form for a new record, decides which toolbar buttons are
 * enabled, and builds the field and value lists used when saving. RecordNew walks the control tree
 * recursively and picks a reset action from each control's type name. Access rights are loaded
 * into Frm.AccessLevel by CheckDataFormMethods; the Allow* helpers then compare it with the form's
 * CurrentSecurity, and the SetEnabledButton* wrappers apply the results to the buttons. The
 * WriteDataStr overloads append to a shared pair of strings, F and V, keeping them in step with
 * two apostrophes as the separator.
 */
using System;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using static Dalratra.Controls.EnterDataXtra.XtrRadioButton;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.SpControls.SpDataControls;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {
        /// <summary>
        /// Picks one reset action by matching the stripped type name against fixed names; a name
        /// that matches nothing is left unchanged. Its children are visited afterwards in every
        /// case, so a container that was reset still has its inner controls reset too.
        /// </summary>
        public static void RecordNew(System.Windows.Forms.Control Cr, DataForm Frm)
        {
            // Every occurrence of "Dalratra" and "Sp" is removed, not only prefixes, and
            // matching is case-sensitive. For example, "DalratraSearchButton" becomes
            // "SearchButton".
            string mCnt = Cr.GetType().Name.Replace("Dalratra", "").Replace("Sp", "");
            if (mCnt != null)
            {
                if (mCnt.Equals("EnterDataSecurity")
                    || mCnt.Equals("SecurityCombo"))
                {
                    // The index is only set back to 0 when it is above 0, so a combo with no
                    // selection (-1) or already on the first item is left untouched.
                    if (((SecurityComboBox)Cr).SelectedIndex > 0)
                        ((SecurityComboBox)Cr).SelectedIndex = 0;
                }
                else if (mCnt.Equals("SearchButton"))
                    ((SpSplitSearshButton)(Cr)).SetNew();
                else if (mCnt.Equals("DataButton"))
                    ((SpDataButton)(Cr)).SetNew();
                else if (mCnt.Equals("DataTreeView") || mCnt.Equals("TreeViewData"))
                    ((SpDataTreeView)(Cr)).NewRecord();

                else if (mCnt.Equals("DetailsView"))
                    ((DataListDetailsView)(Cr)).Clear();
                else if (mCnt.Equals("DataToggleButton"))
                    ((XtrDataToggleButton)Cr).SetNew();
                else if (mCnt.Equals("DataRadio"))
                    ((XtrDataRadio)(Cr)).SetNew();

                else if (mCnt.Equals("DataGrid"))
                    ((XtrEnterDataGrid)(Cr)).NewRecord();
                else if (mCnt.Equals("WebBrowser"))
                    ((Web.ViewHtml)Cr).SetHTML("", Web.DataType.GetDataByValue);

                else if (mCnt.Equals("DataSmallText")
                    || mCnt.Equals("DataText")
                    || mCnt.Equals("DataInterval")
                    || mCnt.Equals("DataDescription")
                    || mCnt.Equals("DataTextBox")
                    || mCnt.Equals("DataSmallTextEditor"))
                    ((XtrDataText)(Cr)).SetNew();
                else if (mCnt.Equals("DataTabPages")
                    || mCnt.Equals("TabPages")
                    || mCnt.Equals("DataPanel")
                    || mCnt.Equals("DalratraMessege"))
                    ((AlromexTabPages)(Cr)).SetNew((FormDataEntryDalratra)Frm);
                else if (mCnt.Equals("DataSplitFootButton"))
                    ((XtrDataButton)Cr).Value = "";

                else if (mCnt.Equals("CategorySelector"))
                    ((XtrCategorySelector)Cr).SetNew();

                else if (mCnt.Equals("DataNumber")
                    || mCnt.Equals("DataCurrency")
                    || mCnt.Equals("DataWeight")
                    || mCnt.Equals("DataCurrentWeight")
                    || mCnt.Equals("DataDecimal"))
                {
                    // An auto-numbered field gets the next number after the largest value already
                    // stored in the table. For example, a stored maximum of 41 gives 42. If the
                    // result is 0, the start number is used instead, so an empty table with a
                    // group start of 1000 gives 1001, and 1 when the start is 0.
                    if (((XtrDataNumber)Cr).AutoNumber)
                    {
                        string mCond = FormDataCondition(Frm);
                        // A non-empty condition is prefixed with " and " and appended directly
                        // after the table name in the query below.
                        if (mCond.Length > 0) mCond = " and " + mCond;

                        // The user group's TransactionsStartNo is used only when the control asks
                        // for it; otherwise numbering starts from 0.
                        int mStart =  ((XtrDataNumber)Cr).UseGroupStartNumber ? Dalratra.Classes.Database.UserProperties.Group.TransactionsStartNo : 0;
                        ((XtrDataNumber)Cr).Value = (int)Functions.IsNoNumber(Functions.GetObject("Select Max(" + ((XtrDataNumber)Cr).SaveInField + ") from " + Frm.SaveInTable + mCond), 0);
                        // The value is cast to int before the test, so any fraction is dropped. A
                        // stored maximum of 0 is handled the same as no rows.
                        if ((int)(((XtrDataNumber)Cr).Value) == 0)
                            ((XtrDataNumber)Cr).Value = mStart;

                        ((XtrDataNumber)Cr).Value = ((XtrDataNumber)Cr).Value + 1F;
                    }
                    else
                        ((XtrDataNumber)Cr).SetNew();
                }

                else if (mCnt.Equals("SearchData")
                      || mCnt.Equals("SearchDataLevel"))
                    (Cr as XtrSearchData)?.SetNew();

                else if (mCnt.Equals("SearchCombo"))
                    ((XtrDataCombo)(Cr)).SetNew();

                else if (mCnt.Equals("CheckBoxes"))
                    ((EnterCheckBoxData)Cr).SetNew();

                else if (mCnt.Equals("Photo"))
                    ((EnterImageData)Cr).SetImage(null);
                else if (mCnt.Equals("PictureBox"))
                    ((EnterDataGrid)(Cr)).Clear();
                else if (mCnt.Equals("DataDate") || mCnt.Equals("Date") || mCnt.Equals("FutureDate"))
                    ((XtrDataDate)(Cr)).SetNew();
            }
            // The recursion runs whether or not a branch above matched, including for controls
            // whose type name matched nothing.
            for (int I = 0; I < Cr.Controls.Count; I++)
            {
                RecordNew(Cr.Controls[I], Frm);
            }
            // This flag is cleared at the end of every call, nested ones included, so it is
            // already false before the outermost call returns.
            InShowData = false;
        }

        /// <summary>
        /// AccessLevel is recomputed first because AllowInsert and the search panel test below both
        /// read it. DetailsDataEntry forms are matched first and get no button changes.
        /// </summary>
        public static void CheckDataFormMethods(DataForm Frm)
        {
            Frm.AccessLevel = DatabaseValues.CardAccessLevel(Frm.SecurityCardName, Frm.CardSecurityType, Frm.SecurityType);
            if (Frm.IsXtrDataEntry)
            {
                if (Frm is DetailsDataEntry)
                { 
                }
                else if (Frm is FormDataEntryDalratra)
                {
                    SetEnabledButtonInsert((FormDataEntryDalratra)Frm);
                    // The search panel is shown when either the posted or the unposted browsing
                    // level is above 0.
                    if (Frm.WithSearch)
                    {
                        ((FormDataEntryDalratra)Frm).PSearch.Visible = Frm.AccessLevel.Browsing > 0 || Frm.AccessLevel.BrowsingUnPosted > 0;
                    }
                }


            }
        }

        /// <summary>
        /// Asks for confirmation only when the form reports a pending change; with nothing pending
        /// it returns true without a prompt.
        /// </summary>
        private static bool SureUpdate_Delete(DataForm c)
        {
            if (c.GetPendingChange())
                return Functions.BooleanMessege("SureUpdate");
            else
                return true;
        }

        /// <summary>
        /// Refreshes the buttons when the posted state changes, but only for users outside the
        /// admin group. It is skipped while a record is being shown or reset, so loading data does
        /// not toggle the buttons.
        /// </summary>
        public static void FormDataEntryDalratra_PostedChanged(object sender, EventArgs e)
        {
            if (!Statics.IsAdminGroup)
            {
                FormDataEntryDalratra c = (FormDataEntryDalratra)sender;
                if (c.AllowDinamicTools && !c.InShowData && !c.InSetNewRecord)
                {
                    SetEnabledButtonInsert(c);
                    // Update and delete are re-evaluated only for a non-empty CurrentGuide; delete
                    // also needs Functions.NoText to return true for it.
                    if (c.CurrentGuide.Length > 0)
                    {
                        if (Functions.NoText(c.CurrentGuide)) SetEnabledButtonDelete(c);
                        SetEnabledButtonUpdate(c);
                    }
                }
            }
        }

        public static void CheckFormPrinting(FormDataEntryDalratra Frm)
        {
            Frm.BtnPrint.SetEnable(AllowPrinting(Frm, false, false));
        }

        private static void SetEnabledButtonDelete(FormDataEntryDalratra c) { c.BtnDelete.SetEnable(CanDelete(c, false)); }

        private static void SetEnabledButtonInsert(FormDataEntryDalratra c) { c.BtnInsert.SetEnable(AllowInsert(c)); }

        private static void SetEnabledButtonUpdate(FormDataEntryDalratra c) { c.BtnUpdate.SetEnable(CanUpdate(c, false)); }

        /// <summary>
        /// Admins bypass the rules only when the form sets SkipRulesForAdmin. ByAllow needs any
        /// positive insert level. ByLevel with a posted field compares the posted or unposted
        /// level, or its "2" variant for CardType2, against CurrentSecurity. Without a posted field
        /// the level must be above 0 and at least CurrentSecurity: Inserting 3 with security 2
        /// passes, and Inserting 0 with security 0 fails.
        /// </summary>
        private static bool AllowInsert(FormDataEntryDalratra c)
        {
            if (c.SkipRulesForAdmin && Statics.IsAdminGroup) return true;
            switch (c.SecurityType)
            {

                case SecurityType.ByAllow:
                    return c.AccessLevel.Inserting > 0;
                case SecurityType.ByLevel:
                    if (c.PostedField.Length > 0)
                    {
                        if (c.CardType2)
                        {
                            if (c.IsPosted)
                                return c.AccessLevel.Inserting2 >= c.CurrentSecurity;
                            else
                                return c.AccessLevel.InsertingUnPosted2 >= c.CurrentSecurity;
                        }
                        else
                            if (c.IsPosted)
                                return c.AccessLevel.Inserting >= c.CurrentSecurity;
                            else
                                return c.AccessLevel.InsertingUnPosted >= c.CurrentSecurity;
                    }
                    else
                        return c.AccessLevel.Inserting > 0 && !(c.AccessLevel.Inserting < c.CurrentSecurity);
            }
            // Any other security type allows inserting.
            return true;
        }

        private static bool AllowUpdate(FormDataEntryDalratra c)
        {
            // The admin bypass applies only while DatabaseProperties.PreventUpdate_Delete is
            // false.
            if (!DatabaseProperties.PreventUpdate_Delete && (c.SkipRulesForAdmin && Statics.IsAdminGroup)) return true;
            switch (c.SecurityType)
            {
                case SecurityType.ByLevel:
                    if (c.PostedField.Length > 0)
                    {
                        if (c.CardType2)
                        {
                            if (c.IsPosted)
                                return c.AccessLevel.Updating2 >= c.CurrentSecurity;
                            else
                                return c.AccessLevel.UpdatingUnPosted2 >= c.CurrentSecurity;
                        }
                        else
                            if (c.IsPosted)
                                return c.AccessLevel.Updating >= c.CurrentSecurity;
                            else
                                return c.AccessLevel.UpdatingUnPosted >= c.CurrentSecurity;
                    }
                    else
                        return c.AccessLevel.Updating >= c.CurrentSecurity;
                case SecurityType.ByAllow:
                    return c.AccessLevel.Updating > 0;
            }
            return true;
        }

        /// <summary>
        /// Called after a record is loaded. With dynamic tools on, it refreshes the delete, update
        /// and print buttons; SetAfterRecordLoaded runs in every case.
        /// </summary>
        public static void CheckRecordSec(FormDataEntryDalratra Frm)
        {
            if (Frm.AllowDinamicTools)
            {
                SetEnabledButtonDelete(Frm);
                SetEnabledButtonUpdate(Frm);
                CheckFormPrinting(Frm);
            }


            Frm.SetAfterRecordLoaded();
        }

        /// <summary>
        /// Adds the field only when SaveInField is set and Functions.NoText returns false for the
        /// value. The value is converted by RplimentData.ConvertStrForSql and wrapped in ¢ marks.
        /// For example, F "A" and V "¢x¢" become "A''B" and "¢x¢''¢y¢".
        /// </summary>
        private static void WriteDataStr(ref string F, ref string V, Dalratra.Controls.EnterDataXtra.DataScriptingText mControl)
        {
            if (mControl.SaveInField.ToLower().Length > 0 && !Functions.NoText(mControl.Value))
            {


                // A separator of two apostrophes is added only when the string is non-empty and
                // does not already end with one, so the separators in F and V stay in step and are
                // never doubled.
                if (F.Length > 0 && !F.EndsWith(new string((char)39, 2))) F += new string((char)39, 2);
                if (V.Length > 0 && !V.EndsWith(new string((char)39, 2))) V += new string((char)39, 2);

                F += mControl.SaveInField;
                V += "¢" + RplimentData.ConvertStrForSql(mControl.Value, "¢", "¥", RplimentData.Direction.PrivateToSql);
                V += "¢";
            }
        }

        /// <summary>
        /// Unlike the scripting-text overload, this writes the field even when ValueText is empty,
        /// giving an empty ¢¢ value.
        /// </summary>
        private static void WriteDataStr(ref string F, ref string V, XtrDataText mControl)
        {
            if (mControl.SaveInField.ToLower().Length > 0)
            {


                if (F.Length > 0 && !F.EndsWith(new string((char)39, 2))) F += new string((char)39, 2);
                if (V.Length > 0 && !V.EndsWith(new string((char)39, 2))) V += new string((char)39, 2);

                F += mControl.SaveInField;
                V += "¢" + RplimentData.ConvertStrForSql(mControl.ValueText, "¢", "¥", RplimentData.Direction.PrivateToSql);
                V += "¢";
            }
        }

        /// <summary>
        /// Written whenever SaveInField is set, whatever the value holds.
        /// </summary>
        private static void WriteDataStr(ref string F, ref string V, SpViewFunction mControl)
        {
            if (mControl.SaveInField.ToLower().Length > 0)
            {


                if (F.Length > 0 && !F.EndsWith(new string((char)39, 2))) F += new string((char)39, 2);
                if (V.Length > 0 && !V.EndsWith(new string((char)39, 2))) V += new string((char)39, 2);

                F += mControl.SaveInField;
                V += "¢" + RplimentData.ConvertStrForSql(mControl.Value, "¢", "¥", RplimentData.Direction.PrivateToSql);
                V += "¢";
            }
        }

        /// <summary>
        /// Nothing is written unless SaveTypeField is set, even if SaveInField is. The state is
        /// written first as an unwrapped integer, for example F "Kind''Ref" and V "2''abc".
        /// </summary>
        private static void WriteDataStr(ref string F, ref string V, SpSplitSearshButton mControl)
        {
            string mName = mControl.SaveValue;
            if (mControl.SaveTypeField.Length > 0)
            {


                if (F.Length > 0 && !F.EndsWith(new string((char)39, 2))) F += new string((char)39, 2);
                if (V.Length > 0 && !V.EndsWith(new string((char)39, 2))) V += new string((char)39, 2);

                F += mControl.SaveTypeField;
                V += (int)mControl.CurrentState;

                // The saved value follows the state without ¢ wrapping, and only when it passes
                // Functions.NoText.
                if (mControl.SaveInField.ToLower().Length > 0 && !Functions.NoText(mName))
                {
                    F += new string((char)39, 2) + mControl.SaveInField;
                    V += new string((char)39, 2) + mName;
                }
            }
        }

        /// <summary>
        /// A DateValue of 0 or less counts as no date, and the field is skipped.
        /// </summary>
        private static void WriteDataStr(ref string F, ref string V, XtrDataDate mControl)
        {
            if (mControl.SaveInField.ToLower().Length > 0 && mControl.DateValue > 0d)
            {


                if (F.Length > 0 && !F.EndsWith(new string((char)39, 2))) F += new string((char)39, 2);
                if (V.Length > 0 && !V.EndsWith(new string((char)39, 2))) V += new string((char)39, 2);

                F += mControl.SaveInField;
                // The number is appended with default double formatting, so its decimal separator
                // follows the current culture.
                V += mControl.DateValue;
            }
        }

        
    }

}
