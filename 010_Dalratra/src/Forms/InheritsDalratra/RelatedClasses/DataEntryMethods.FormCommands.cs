/*
 * Runs data-entry form commands and card printing for DataForm instances. RunFormCommand is a
 * dispatcher. Composite commands such as save-and-print call it recursively for their parts, and
 * it picks update or insert by the length of Frm.CurrentGuide. QuickPrint reads the condition rows
 * stored for a card and tests each one against the form's grids with SQL. It then prints the card
 * with the matched conditions attached. PrintCardWithFallback prints the form's card either
 * through the fast-print form or the print-card dialog, depending on the FastPrint setting.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Dalratra.Controls.Report.DesignCard;

using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.Reports;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataDalratra;
using static Dalratra.Classes.Functions;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {
        /// <summary>
        /// Returns false for an empty card guide or when any step throws; otherwise it returns
        /// true. That includes the case where condition rows exist but none match, and nothing is
        /// printed. PrntIndex is applied only when greater than zero, and MinusTxt is handed to the
        /// printer unchanged.
        /// </summary>
        static public bool QuickPrint(DataForm Frm,
                                    string RpID, string MinusTxt, int PrntIndex)
        {
            try
            {
                if (string.IsNullOrEmpty(RpID))
                    return false;

                // Logs event code 4 for the current record before any printing is attempted, so
                // the entry is written even if printing later fails or nothing prints.
                DatabaseVoids.AddEventToData(Frm.CurrentGuide, 4, Frm.MyTable,
                                             Frm.Text);
                // The three lists run in parallel: entry n of LastCondition, CondValues and
                // CondParams describes one condition. They start with one default entry (card
                // guide, empty PropertyValue, empty predicate), so a card with no condition rows
                // still prints once without conditions.
                List<ThreeStringsValues> LastCondition = new List<ThreeStringsValues>();
                List<string> CondValues = new List<string>();
                List<List<TowStringsValue>> CondParams = new List<List<TowStringsValue>>();
                string Predicate = "";
                string Value = "";
                LastCondition.Add(new ThreeStringsValues(RpID, "", ""));
                CondValues.Add("");
                CondParams.Add(null);
                // Condition rows for this card: PropertyName is read as an int and compared with a
                // form object's ObjectType, and PropertyValue is the text substituted for '#' in
                // the predicate.
                TBReader Reader = Functions.GetTBReader("SELECT ColumnName, PropertyValue, PropertyName"
                                                        + " From tbCardsValuesProperties"
                                                        + " WHERE IsCondition = 1"
                                                        + " And CardToPrintGuide = '"
                                                        + RpID.Replace("'", "''") + "'",
                                                        DataAccessingType.SqlClient);
                List<TowStringsValue> SReturn = null;
                string MinTxt = "";
                if (Reader.Count > 0)
                {
                    // Once condition rows exist the default entry is dropped, so only conditions
                    // that match a grid row are printed; if none match, the lists stay empty.
                    LastCondition.Clear();
                    CondValues.Clear();
                    CondParams.Clear();
                    while (Reader.Read())
                    {
                        // These are reset per condition row. A matched row stores its Value and
                        // SReturn beside its LastCondition entry for the print code below.
                        SReturn = null; Value = ""; Predicate = "";
                        XtrEnterDataGrid CrntGrid = null;
                        bool Reversed = false;
                        bool Matched = false;

                        // Only the first object whose ObjectType equals the row's PropertyName is
                        // used. Its Text is the predicate template, and its Value2 must be an
                        // XtrEnterDataGrid or null, or the cast throws and QuickPrint returns
                        // false.
                        foreach (RelatedObject RO in Frm.MyObjects.Items)
                        {
                            if ((int)RO.ObjectType == Reader.GetInt("PropertyName"))
                            {
                                SReturn = StatementsTools.GetParams(RO.Text);
                                Predicate = RO.Text;
                                // The reverse-sign setting is looked up by card guide, not by
                                // object, so it applies to every condition of this card. When set,
                                // '!' is appended to the stored predicate and the 'Res' token is
                                // replaced per grid row below.
                                if (Functions.GetBoolean("SELECT SettingBooleanValue"
                                                        + " From tbCustumizeDataForms"
                                                        + " WHERE SettingName ="
                                                        + " 'IneVluesReverseSign'"
                                                        + " And OwnerGuide = '"
                                                        + RpID.Replace("'", "''") + "'",
                                                        DataAccessingType.SqlClient))
                                {
                                    Reversed = true;
                                    Predicate = Predicate + "!";
                                }
                                else
                                    Reversed = false;
                                CrntGrid = (XtrEnterDataGrid)RO.Value2;
                                break;
                            }
                        }

                        if (CrntGrid != null)
                        {
                            Value = Functions.CString(CrntGrid.Text);
                            // Predicates not starting with G or g get the '@q' prefix. This
                            // prefixed text is what LastCondition stores and what later builds the
                            // printer's grid condition, not the per-row query S.
                            if (!Predicate.ToUpper().StartsWith("G"))
                                Predicate = "@q" + Predicate;

                            // SReturn[0] supplies the placeholder: Value2 names the grid column
                            // and Value1 is the token replaced by that column's cell text.
                            // GetParams must return at least one pair, or indexing throws.
                            int indx = CrntGrid.Cols[SReturn[0].Value2].Index;
                            // Rows are tested in order, and the first non-empty cell whose query
                            // returns a number above zero ends the search, so each condition row
                            // adds at most one entry.
                            for (int i = 0; i < CrntGrid.Rows.Count; i++)
                            {
                                if (!Functions.NoText(CrntGrid.Cells[i, indx].Text))
                                {
                                    // For example, with PropertyValue A, placeholder token T and a
                                    // cell holding O'B, each '#' becomes 'A' and each T becomes
                                    // 'O''B', with the quote doubled.
                                    string S = Predicate
                                        .Replace("#", "'" + Reader.GetString("PropertyValue") + "'")
                                        .Replace(SReturn[0].Value1, "'"
                                            + Functions.CString(CrntGrid.Cells[i, indx].Text).Replace("'", "''")
                                            + "'");

                                    if (Reversed)
                                    {
                                        string Str = S;
                                        string res = "Res";
                                        // The 'Res' token becomes 0 when the row's Tk cell is true
                                        // and 1 when it is false, the inverse of the flag.
                                        int Indx = Functions.CInt(!Functions.
                                            CBoolean(CrntGrid.Cells[i, "Tk"].Value));
                                        S = Str.Replace(res, Indx.ToString());
                                    }

                                    // The built statement runs as a scalar query; a result above
                                    // zero counts as a match.
                                    if (Functions.GetNumber(S, DataAccessingType.SqlClient)
                                                                                > 0)
                                    {
                                        LastCondition.Add(new
                                                        ThreeStringsValues(RpID,
                                                                    Reader.GetString("PropertyValue"),
                                                                    Predicate));
                                        CondValues.Add(Value);
                                        CondParams.Add(SReturn);
                                        Matched = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // Predicate is cleared when no row matched.
                        if (!Matched)
                            Predicate = "";
                    }
                }

                // RS holds the guide of the card whose printer is being filled. cp and es persist
                // across iterations, so conditions for the same guide accumulate on one printer.
                // Every stored entry carries the same RpID, so one printer is built.
                string RS = "";
                Dalratra.Controls.Report.DesignCard.CardPrenter cp = null;
                Dalratra.Controls.Report.DesignCard.ObdavoPaperSize es = null;
                ThreeStringsValues VCard = default;
                int CondIndex = -1;
                foreach (ThreeStringsValues context in LastCondition)
                {
                    CondIndex++;
                    VCard = context;
                    RpID = context.Value1;
                    // A printer is built only when the guide differs from RS. It gets a custom
                    // paper size with zero margins, the form, the guide, MinusTxt, the card's
                    // numeric ID looked up by guide, and the printer name configured for this
                    // card.
                    if (!Functions.IsEqualString(RpID, RS))
                    {
                        cp = new Dalratra.Controls.Report.DesignCard.CardPrenter();
                        es = new Dalratra.Controls.Report.DesignCard.ObdavoPaperSize();
                        es.Kind = PaperKind.Custom;
                        cp.PageSettings.PaperSize = es;
                        cp.PageSettings.Margins.Bottom = 0;
                        cp.PageSettings.Margins.Top = 0;
                        cp.PageSettings.Margins.Left = 0;
                        cp.PageSettings.Margins.Right = 0;

                        cp.MyForm = Frm;
                        cp.IsOldForm = false;
                        cp.CardGuide = RpID;
                        cp.MinusText = MinusTxt;
                        cp.CardID = (int)Functions.GetNumber(
                            "SELECT CB.ID FROM tbCardsForPrint As CB WHERE"
                            + " CB.[Guide] = '" + cp.CardGuide.Replace("'", "''") + "'"
                            , DataAccessingType.SqlClient);

                        cp.PrinterSettings.PrinterName = DatabaseProperties.GetPrinterNameForType(RpID);

                        // Value2 holds the condition's PropertyValue. The default entry has ""
                        // here, so the check fails before its stored params, still null, are read.
                        if ((VCard.Value2.Length > 1)
                            && (VCard.Value3.Length > 1))
                        {
                            MinTxt = VCard.Value3;
                            // Each grid condition carries the grid text and the stored predicate
                            // with '#' replaced by the quoted PropertyValue. It also carries the
                            // placeholder token and column name from the first parameter pair.
                            cp.GridCondition.Add(new Strings5AndInt(CondValues[CondIndex],
                                MinTxt.Replace("#", "'" + VCard.Value2 + "'"),
                                CondParams[CondIndex][0].Value1, CondParams[CondIndex][0].Value2, "", "", 0));
                        }
                    }
                    else
                    {
                        // For a repeated guide, only the condition is added to the existing
                        // printer.
                        if ((VCard.Value2.Length > 1)
                            && (VCard.Value3.Length > 1))
                        {
                            MinTxt = VCard.Value3;
                            cp.GridCondition.Add(new Strings5AndInt(CondValues[CondIndex],
                                MinTxt.Replace("#", "'" + VCard.Value2 + "'"),
                                CondParams[CondIndex][0].Value1, CondParams[CondIndex][0].Value2, "", "", 0));
                        }
                    }

                    if (PrntIndex > 0) cp.PrintingIndex = PrntIndex;

                    // Printing inside the loop happens only when a new guide follows a different
                    // one; the first entry and repeats of the same guide just set RS. With the
                    // shared RpID, RS is set on the first pass and the loop itself never prints.
                    if (!Functions.NoText(RS))
                        if (!Functions.IsEqualString(RpID, RS))
                        {
                            cp.Print();
                        }
                        else RS = RpID;
                    else RS = RpID;
                }
                // RS is empty only when LastCondition was empty, and then nothing prints.
                // Otherwise a condition from the final entry (VCard and CondIndex as the loop left
                // them) is added, and the accumulated printer prints. Example: with no condition
                // rows, the default entry has an empty Value2, so the card prints once with no
                // condition.
                if (!Functions.NoText(RS))
                {
                    MinTxt = VCard.Value3;
                    if ((VCard.Value2.Length > 1)
                        && (MinTxt.Length > 1))
                        cp.GridCondition.Add(new Strings5AndInt(CondValues[CondIndex],
                            MinTxt.Replace("#", "'" + VCard.Value2 + "'"),
                            CondParams[CondIndex][0].Value1, CondParams[CondIndex][0].Value2, "", "", 0));
                    cp.Print();
                }

                // Only FormDataEntryDalratra forms are reselected after printing.
                if (Frm is FormDataEntryDalratra)
                    ((FormDataEntryDalratra)Frm).ReSelect();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The method's only action is the constructor call; the new ThreeTextLocker is neither
        /// stored nor returned.
        /// </summary>
        public static void AddThreeTextLocker(DataForm ForForm,
                                Elegant.Ui.TextBox Tx1,
                                Elegant.Ui.TextBox Tx2,
                                Elegant.Ui.TextBox Tx3,
                                Elegant.Ui.TextBox TxRes)
        {
            ThreeTextLocker ThreeText = new ThreeTextLocker(ForForm, Tx1, Tx2, Tx3, TxRes);
        }
        public static void AddCardDateLocker(DataForm Frm, XtrDataDate DateControl)
        {
            // A CardDateLocker is created only when Statics holds a start or end date; otherwise
            // the call does nothing.
            bool ForDateFilter = (Statics.DateEnd != null)
                || (Statics.DateStart != null);
            if (ForDateFilter)
            {
                CardDateLocker DateControl_DateFilter = new CardDateLocker(Frm, DateControl);
            }
        }
        /// <summary>
        /// Same as the three-argument overload with ForceNoMsg false, so the form's WithMsg setting
        /// alone decides whether messages are shown.
        /// </summary>
        public static bool RunFormCommand(DataForm Frm, FormCommand ForCommand)
        {
            return RunFormCommand(Frm, ForCommand, false);
        }

        /// <summary>
        /// Returns true after any case that breaks, including composite commands whose save step
        /// failed and commands the switch does not handle; only cases that return directly pass a
        /// failure on. ForceNoMsg suppresses messages only for RecordInsert, RecordUpdate and
        /// RecordUpdate_Insert.
        /// </summary>
        public static bool RunFormCommand(DataForm Frm, FormCommand ForCommand, bool ForceNoMsg)
        {
            bool Cont = false;
            #region switch
            switch (ForCommand)
            {
                // Saving goes through RecordUpdate_Insert. An empty CurrentGuide afterwards means
                // no record exists, so printing and moving on are skipped.
                case FormCommand.SaveAndPrintAndNew:
                    if (RunFormCommand(Frm, FormCommand.RecordUpdate_Insert))
                        if (Frm.CurrentGuide.Length > 0)
                        {
                            RunFormCommand(Frm, FormCommand.RecordPrint);
                            // Frm must be a FormDataEntryDalratra here, or the cast throws.
                            DataEntryMethods.GotoRecord(FormCommand.RecordNew, (FormDataEntryDalratra)Frm);
                        }
                    break;
                case FormCommand.SaveAndPrint:
                    if (RunFormCommand(Frm, FormCommand.RecordUpdate_Insert))
                        if (Frm.CurrentGuide.Length > 0)
                            RunFormCommand(Frm, FormCommand.RecordPrint);
                    break;
                // After saving, the record is loaded again through GotoRecord using its guide.
                case FormCommand.Save_Refresh:
                    if (RunFormCommand(Frm, FormCommand.RecordUpdate_Insert))
                        if (Frm.CurrentGuide.Length > 0)
                            DataEntryMethods.GotoRecord(Frm.CurrentGuide, Frm, true);

                    break;
                case FormCommand.CloseForm:
                    // The form closes only when SureUpdate_Delete returns true.
                    if (SureUpdate_Delete(Frm))
                        Frm.Close();
                    break;
                case FormCommand.RecordInsert:
                    // ReadyForEnterData is switched on before inserting or updating and is never
                    // switched off here.
                    if (!Frm.ReadyForEnterData)
                        Frm.ReadyForEnterData = true;
                    Cont = DataRecordInsert(Frm, (!ForceNoMsg) && Frm.WithMsg);
                    // Only FormDataEntryDalratra forms go to the record after a successful insert;
                    // the third GotoRecord argument is always true in this branch.
                    if ((Frm is FormDataEntryDalratra) && Cont)
                        DataEntryMethods.GotoRecord(Frm.CurrentGuide, Frm, Frm is FormDataEntryDalratra);
                    return Cont;
                case FormCommand.RecordInsertAndNew:
                    // Uses Frm.WithMsg directly, so ForceNoMsg has no effect here. Once the insert
                    // succeeds, the cast to FormDataEntryDalratra throws for other forms.
                    if (DataRecordInsert(Frm, Frm.WithMsg))
                        DataEntryMethods.GotoRecord(FormCommand.RecordNew, (FormDataEntryDalratra)Frm);
                    else
                        return false;
                    break;
                case FormCommand.RecordUpdate:
                    if (!Frm.ReadyForEnterData)
                        Frm.ReadyForEnterData = true;
                    return DataRecordUpdate(Frm, (!ForceNoMsg) && Frm.WithMsg);
                case FormCommand.RecordNew:
                    // FormDataEntryDalratra forms move to a new record through GotoRecord; other
                    // forms are prepared by PrepareNewRecord.
                    if (Frm is FormDataEntryDalratra)
                        Cont = DataEntryMethods.GotoRecord(FormCommand.RecordNew,
                                                        (FormDataEntryDalratra)Frm);
                    else
                        Cont = PrepareNewRecord(Frm);
                    if (!Frm.ReadyForEnterData)
                        Frm.ReadyForEnterData = true;
                    return Cont;
                case FormCommand.RecordDelete:
                    // The result of DeleteRecord is not checked, so moving to a new record depends
                    // only on the form type and the GoToNewRecordAfterDelete setting.
                    DeleteRecord(Frm, Frm.WithMsg);
                    if ((Frm is FormDataEntryDalratra)
                        && DatabaseProperties.GeneralProperties
                        .GetBoolean("GoToNewRecordAfterDelete"))
                        RunFormCommand(Frm, FormCommand.RecordNew);
                    break;
                case FormCommand.RecordPrint:
                    PrintFromRecord(Frm);
                    break;
                case FormCommand.QuickPrint:
                    // This case does not call QuickPrint above. PrintCardWithFallback is reached
                    // only with FastPrint set, so it takes its fast-print path from here.
                    if (DatabaseProperties.GeneralProperties.GetBoolean("FastPrint"))
                        PrintCardWithFallback(Frm);
                    else
                        new Dalratra.Controls.Report.DesignCard.FrmQuickPrint(Frm).ShowMeAsDialog();
                    break;
                case FormCommand.RecordUpdate_InsertAndNew:
                    // A CurrentGuide longer than five characters marks an existing record, which
                    // is updated; a shorter one means a new record is inserted. Example: an empty
                    // guide has length 0, so the insert branch runs.
                    if (Frm.CurrentGuide.Length > 5)
                    {
                        if (RunFormCommand(Frm, FormCommand.RecordUpdate))
                            DataEntryMethods.GotoRecord(FormCommand.RecordNew, (FormDataEntryDalratra)Frm);
                        else return false;
                    }
                    else

                        return RunFormCommand(Frm, FormCommand.RecordInsertAndNew);
                    break;
                case FormCommand.RecordUpdate_Insert:
                    {
                        // Unlike the other composite cases, this one passes ForceNoMsg on and
                        // returns the result of the chosen step.
                        if (Frm.CurrentGuide.Length > 5)
                            return RunFormCommand(Frm, FormCommand.RecordUpdate,
                                                    ForceNoMsg);
                        else
                            return RunFormCommand(Frm, FormCommand.RecordInsert,
                                                    ForceNoMsg);
                    }
                case FormCommand.RecordUpdate_InsertAndClose:
                    // The form closes only after a successful save, and CloseForm still asks
                    // SureUpdate_Delete first.
                    if (Frm.CurrentGuide.Length > 5)
                    {
                        if (RunFormCommand(Frm, FormCommand.RecordUpdate))
                            RunFormCommand(Frm, FormCommand.CloseForm);
                    }
                    else
                    {
                        if (RunFormCommand(Frm, FormCommand.RecordInsert))
                            RunFormCommand(Frm, FormCommand.CloseForm);
                    }
                    break;
                case FormCommand.Insert_Print_New:
                    // Always takes the insert path with no update branch. After success it prints
                    // and moves to a new record, casting to FormDataEntryDalratra.
                    if (DataRecordInsert(Frm, Frm.WithMsg))
                    {
                        RunFormCommand(Frm, FormCommand.RecordPrint);
                        DataEntryMethods.GotoRecord(FormCommand.RecordNew, (FormDataEntryDalratra)Frm);
                    }
                    else return false;
                    break;

                    #endregion
            }
            return true;
        }
        /// <summary>
        /// The card name falls back to the form's title when CardTypeName is empty. With FastPrint
        /// set, the fast-print form prints directly with that name. Otherwise the print-card dialog
        /// is shown, and event 4 is logged only when ShowMe returns true. An exception on the
        /// dialog path closes the dialog and is swallowed.
        /// </summary>
        static void PrintCardWithFallback(DataForm c)
        {
            string LastCardName = c.CardTypeName;
            if (LastCardName.Length == 0)
                LastCardName = c.Text;

            if (DatabaseProperties.GeneralProperties.GetBoolean("FastPrint"))
            {
                FastPrintForm FastPrintForm1 = new FastPrintForm();
                FastPrintForm1.PrintForm(c, LastCardName, null);
            }
            else
            {
                FrmPrintCard _FrmPrintCard = new FrmPrintCard();
                try
                {
                    if (_FrmPrintCard.ShowMe(LastCardName, (XtrForm)c, (iGrid)null))
                        DatabaseVoids.AddEventToData(4, c.MyTable,
                                                     c.Text);
                }
                catch (Exception)
                {
                    _FrmPrintCard.Close();
                }
            }
        }
        #region---------------------------------Sql Statement-----------------------------------

        /// <summary>
        /// Get Condition From Data Entry Forms
        /// </summary>
        /// <param name="Frm">Dalratra Data Form</param>
        /// <returns>Condition as sql statement</returns>
        public static string FormDataCondition(DataForm Frm)
        {
            // Forwards with true as the second argument.
            return FormDataCondition(Frm, true);
        }
        #endregion
    }
}
