/*
 * Runs a warehouse bill form's load setup, its pre-save and pre-delete checks, and the pulling of
 * lines from related bills. Load sets the focus, starts the items grid with a new row, stamps
 * today's date and may disable printing. Save validation runs in a fixed order: admin-group ratio
 * limits, non-negative net total, future-date confirmation, AllowSave, lock date, returned items,
 * then account changes. Most later steps run only while e.Cancel is still false. Related-bill
 * lines are read from Bill_Kid into EGOthers, after which totals are recalculated once. Many
 * switches come from Reader by key name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using Elegant.Ui;
using MEYER;
using Microsoft.Office.Interop.Excel;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Properties;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBill : FormDataEntryDalratra
    {
        private void OnFormLoad(object sender, EventArgs e)
        {
            // The grid takes focus only when no AutoSetControlFocus target is named. The current
            // cell is set to row 0, column 1 before the first row is added.
            if (Functions.NoText(AutoSetControlFocus)) GridItems.Focus();
            GridItems.CurCell = GridItems.Cells[0, 1]; AddNewRow(null, null); SetPostedState(false);
            if (StartSearchOnLoad) SrhAgent.StartSearch(true);
            InDate.Value = Functions.Now();
            if (ShowTotals)
            {
                WriteTotalLabels(0, 0);
            }

            LoadState = SpBoolean.False;
            // Printing stays enabled when SkipPrintCheck is set. Otherwise it is disabled when
            // PrintingUnSaved is 0 or below CurrentSecurity, e.g. PrintingUnSaved 2 with
            // CurrentSecurity 3.
            if (!SkipPrintCheck && (this.AccessLevel.PrintingUnSaved == 0 || this.AccessLevel.PrintingUnSaved < CurrentSecurity)) BtnPrint.Enabled = false;
        }

        /// <summary>
        /// Sums Value over rows whose Name is not empty, so rows (A,10), (empty,5), (B,2.5) give
        /// 12.5. BreakForInternalTasks is forced on during the loop and then put back to its
        /// earlier value rather than cleared.
        /// </summary>
        private double GetGridTotal ()
        {
            bool breakState = GridItems.BreakForInternalTasks; GridItems.BreakForInternalTasks = true; double total = 0.0;
            for (int i = 0; i < GridItems.Rows.Count; i++) if (!Functions.NoText(GridItems["Name", i])) total += Functions.CNumber(GridItems["Value", i]);
            GridItems.BreakForInternalTasks = breakState; return total;
        }

        void ValidateBeforeSave(object c, System.ComponentModel.CancelEventArgs e)
        {
            if (!Statics.IsAdminGroup)
            {
                // Ratios are percentages and depend on the posted state. With NmbTotal 1000 and a
                // ratio of 5, an ExemptTotal above 50 cancels the save. Admin-group users skip
                // both ratio checks.
                double xtrMs = IsPosted ? this.AccessLevel.TotalExtraRatio : this.AccessLevel.UnPostedTotalExtraRatio;
                if (ExemptTotal.Value > NmbTotal.Value * (xtrMs / 100))
                {
                    Functions.MsgBox("Redywarning22");
                    e.Cancel = true; return;
                }
                xtrMs = IsPosted ? this.AccessLevel.TotalDiscountRatio : this.AccessLevel.UnPostedTotalDiscountRatio;
                // The discount limit is taken from the raw grid total, not NmbTotal. With a grid
                // total of 400 and a ratio of 10, a discount above 40 cancels. NmbDisc is checked
                // when visible, otherwise TaxableTotal.
                double newTotalWithoutDiscount = GetGridTotal();
                if ((NmbDisc.Visible ? NmbDisc.Value : TaxableTotal.Value) > newTotalWithoutDiscount * (xtrMs / 100))
                {
                    Functions.MsgBox("Redywarning23");
                    e.Cancel = true; return;
                }
            }
            // A negative net total cancels at once and skips every later check.
            if (NmbNetTotal.Value < 0) { Functions.MsgBox("ماينفعشى حفظ الفاتوره واجمالى الاصناف اقل من الخصم الاضافى "); e.Cancel = true; }
            else
            {
                DateTime billDate = InDate.Value; 
                // Only the date parts are compared, so a later time today passes. A false answer
                // to the question cancels the save.
                if (billDate.Date > DateTime.Now.Date)
                    e.Cancel = !Functions.BooleanMessege("لا يمكن حفظ فاتوره أو أمر عجالة بتاريخ اكبر من اليوم");
                if (!e.Cancel) e.Cancel = !MyBillsTools.AllowSave();
                // The lock-date check uses the earlier of InDate and DueDate; when they are equal,
                // DueDate is used.
                if (!e.Cancel) e.Cancel = PublicMessages.LockDateNotValid(DueDate.DateValue > InDate.DateValue ? InDate.Value : DueDate.Value);
                // Runs even if an earlier step already cancelled. A failure here forces the
                // cancel, and a pass keeps the earlier result.
                if (!ValidateReturnedItems())
                {
                    e.Cancel = true;
                }
                else
                {
                    // BreakDateChange is raised only while the time is refreshed, so the account
                    // check below sees the refreshed InDate.
                    BreakDateChange = true; InDate.RefreshTime(); BreakDateChange = false;
                    if (!e.Cancel) e.Cancel = !PublicMessages.ChangesAllowedForAccount(SrhAgAccount.Value, NmbNetTotal.Value, InDate.Value);
                }
            }
        }

        public void ResitTax_Discounts(double TxValue, double NewNetTotal, double NewTaxRatio)
        {
            // Does nothing while a record is being shown or a new record is being set. Otherwise
            // it forwards the values with a final false argument.
            if (InShowData || InSetNewRecord) return;
            MyBillsTools.ResitNewTotal_Discount(TxValue, NewNetTotal, NewTaxRatio, false);
        }

        private bool ValidateReturnedItems()
        {
            // Passes at once when no agent is chosen or the CheckReturnedItems setting is off.
            // Otherwise it stops at the first failing row and names that row's item in the
            // message.
            if (Functions.NoText(SrhAgent.Value) || !Reader.GetBoolean("CheckReturnedItems")) return true;
            for (int i = 0; i < GridItems.Rows.Count; i++)
            {
                if (!Dalratra.Forms.DataEntry.Warehouses.RelatedTools.BillStaticTools.CheckReturnedItems(SrhAgent.Value, Functions.CString(GridItems["Name", i]),
                    Functions.CNumber(GridItems["Quantity", i]), Functions.CInt(GridItems["Unit", i])))
                {
                    Functions.MsgBox(ProgramLanguage.Term("Redywarning24") + " " + Functions.CString(GridItems["Name", i]));
                    return false;
                }
            }
            return true;
        }

        private void RefreshAfterChange(object c, System.EventArgs e)
        {
            RecalcTotals();
        }

        void OnBeforeDelete(object c, System.EventArgs e)
        {
            // Runs the deleted-bill check for the current record's guide.
            DatabaseValues.CheckDeletedBill(CurrentGuide);
        }

        private void OpenBillRelations(object c, EventArgs e)
        {
            // The orders flag is the inverse of the NoBillRelationOrders setting.
            BillRelationsDropDown BillRel = new BillRelationsDropDown(BtRBill, this, GridItems, Reader.GetString("BillRelation"), !Reader.GetBoolean("NoBillRelationOrders"));
            BillRel.AutoLinkOnNew = Reader.GetBoolean("AutoLinkRelationOnNew");
            BillRel.CheckBillType = !Reader.GetBoolean("NoCheckBillTypeInRelation");
            BillRel.AddGenerateBillButton(Reader.GetString("BillRelationExtraButton"));
            BillRel.AddControl(SearchText); BillRel.AddControl(NmbRate); BillRel.AddControl(SrhAgent);
            BillRel.AddControl(SrhAgAccount); BillRel.AddControl(SrhCostCenter); BillRel.AddControl(SrhInformation);
            BillRel.AddControl(SrhProject); BillRel.AddControl(SrhProductAc); BillRel.AddControl(SrhBranch);
            BillRel.AddControl(TxReference);
            // The if governs only TxNote2; TxNote3 is added in either case.
            if (!Reader.GetBoolean("NoUseTx2")) BillRel.AddControl(TxNote2); BillRel.AddControl(TxNote3);
            BillRel.AddControl(TxNote4);
            BillRel.AddControl(TxNote1);

            BillRel.AddControl(CmbPayMethod);

            if (Reader.GetBoolean("UseBillNumberInBillRelation")) BillRel.AddControl(CardNumber);
            // OnRelatedBillsCalculated receives the related-bill result through its sender
            // argument.
            BillRel.Calculated += new EventHandler(OnRelatedBillsCalculated);

            // The tax helper is tied to MyBillsTools only when it exists.
            if (this.taxTools != null) this.taxTools.RelateToBillTolls(MyBillsTools);
            if (this.TvaStyle != null && this.t3mIDrdeE1 != null)
            {
                // بنزود المسافة عشان نعمل مكان للنسبة
                this.t3mIDrdeE1.Height -= 30;
                // The grid container is GridItems' grandparent. It moves up by the same 30 that
                // t3mIDrdeE1 shrinks.
                System.Windows.Forms.Control gridContainer = this.GridItems.Parent.Parent; gridContainer.Top = gridContainer.Top - 30;
            }

            DataEntryMethods.PrepareFormWithGroupRules(this, SrhCostCenter, SrhProject, SrhBranch, SrhInformation);
            // The print button is refreshed on every value change only when PrintingUnSaved is
            // below 1.
            if (this.AccessLevel.PrintingUnSaved < 1) ValueChanged += UpdatePrintButton;
            // TimeIn shows only when the general property is on and Order_For_Return is not
            // negative.
            TimeIn.Visible = DatabaseProperties.GeneralProperties.GetBoolean("EnterInvoiceTimeVisible") && 
                !(Functions.CInt(Reader["Order_For_Return"]) < 0);
            DataEntryMethods.CheckAndPrepareDataNumber(CardNumber, this, SrhCostCenter, SrhProject, SrhBranch);
            // Saving CardNumber needs both the ChangeCardNumber right and the W1g6scSM6V setting.
            CardNumber.AllowSaveData = (this.AccessLevel.ChangeCardNumber) && Reader.GetBoolean("W1g6scSM6V");
        }

        void OnRelatedBillsCalculated(object c, EventArgs e)
        {
            // The sender is expected to be a list of bill guids. For each guid, the bill's lines
            // are read in Kid_Number order, and each line fills the next empty row of EGOthers.
            if (Functions.NoText(c) == false)
            {
                if (c is System.Collections.Generic.List<string>)
                {
                    TBReader Read;
                    foreach (string xs in (c as System.Collections.Generic.List<string>))
                    {
                        Read = Functions.GetTBReader("SELECT Product,Explanation,Unit,Quantity,Details,Price,Value,Deduction,ProductType,UnitCoefficient,TransactionQuantity,ExportedQuan,ImportedQuan,AvgPrice,AddedValue " +
                            " FROM Bill_Kid WHERE Guid_Bill='" + ToSqlText(xs) + "' ORDER BY Kid_Number ASC", DataAccessingType.ReaderWithConnection);
                        int newColumn = 0;
                        while (Read.Read())
                        {
                            newColumn = FindEmptyRow();
                            EGOthers["Product", newColumn] = Read["Product"];
                            EGOthers["Quantity", newColumn] = Read["Quantity"];
                            EGOthers["ExportedQuan", newColumn] = Read["ExportedQuan"];
                            EGOthers["ImportedQuan", newColumn] = Read["ImportedQuan"];
                            EGOthers["Deduction", newColumn] = Read["Deduction"];
                            EGOthers["Explanation", newColumn] = Read["Explanation"];
                            EGOthers["Unit", newColumn] = Read["Unit"];
                            // AvgPriceOld is (Value + AddedValue) / (ExportedQuan + Quantity). For
                            // example, 90, 10, 2 and 8 give 100 / 10 = 10.
                            EGOthers["AvgPriceOld", newColumn] = (Read.GetDouble("Value") + Read.GetDouble("AddedValue")) / (Read.GetDouble("ExportedQuan") + Read.GetDouble("Quantity"));
                            EGOthers["Value", newColumn] = Read.GetDouble("Value");
                            EGOthers["AddedValue", newColumn] = Read.GetDouble("AddedValue");
                        }
                    }
                    // Totals are recalculated once, after all listed bills are copied.
                    RecalcTotals();
                }
                // Runs for any non-empty sender, list or not. NmbRate is editable only when
                // SearchText is the default currency.
                NmbRate.Enabled = SearchText.Value == DatabaseProperties.DefaultCurrency;
            }
        }

        /// <summary>
        /// With 3 rows where rows 0 and 1 hold products, the loop ends at i = 2. The grid grows to
        /// 4 rows, and row 2 is returned if its Product is empty.
        /// </summary>
        private int FindEmptyRow()
        {
            int i = 0; i = 0;
            // The loop stops one short of the last row; when no earlier row is empty the grid grows
            // by one, keeping its rows, and the old last row is used while empty, else the new row.
            for (; i < EGOthers.Rows.Count - 1; i++) if (Functions.NoText(EGOthers["Product", i])) return i;
            EGOthers.AddRow();
            return Functions.NoText(EGOthers["Product", i]) ? i : i + 1;
        }

        void OnAccountChanged(object c, EventArgs e)
        {
            // Tax controls are rearranged only when LocalAdminTax is positive. isBusy then follows
            // whether an account is chosen.
            if (LocalAdminTax > 0.0) ArrangeTaxControl();
            isBusy = SrhAgAccount.HasValue;
        }

        void ValidateBillNumber(object c, CancelEventArgs e)
        {
            // Cancels when MyReader has a Date value, or when this bill's row with non-zero
            // remaining tax or bulk price has a positive RemainigInBulkPrice.
            if (!Functions.NoText(MyReader["Date"]) || Functions.GetNumber("SELECT RemainigInBulkPrice FROM Bill WHERE Guid_BILL='" + ToSqlText(CurrentGuide) +
                "' AND (Remainig_Tax<>0 OR RemainigInBulkPrice <> 0) AND Guid_BILL='" + ToSqlText(CurrentGuide) + "'", DataAccessingType.ReaderWithConnection) > 0) { Functions.MsgBox("IsPayed"); e.Cancel = true; }
            if (Reader.GetBoolean("NoDeleteMessageIfExistsInCardsLog"))
            {
                // The DataLog sum is the bill's debited minus credited value. Any condition text
                // from CardLogCondetion is appended to the query, and a positive result cancels.
                // Both checks can fire, so the message may appear twice.
                string logQuery = "SELECT CAST(ValueDebited-ValueCredited AS float) FROM DataLog WHERE BillGuid='" + ToSqlText(CurrentGuide) + "'";
                if (!Functions.NoText(Reader["CardLogCondetion"])) logQuery += " AND " + Functions.CString(Reader["CardLogCondetion"]) + "'";
                if (Functions.GetNumber(logQuery, DataAccessingType.ReaderWithConnection) > 0)
                {
                    Functions.MsgBox("IsPayed");
                    e.Cancel = true;
                }
            }
        }

        private static string ToSqlText(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. a'b
            // becomes a''b. Null is returned unchanged.
            return value == null ? null : value.Replace("'", "''");
        }

        void UpdateButtonState(object c, EventArgs e)
        {
            // For bills whose Order_For_Return is not negative, BtnClearRow's visibility copies
            // BtnEdit's.
            if (!(Reader.GetInt("Order_For_Return") < 0)) BtnClearRow.Visible = BtnEdit.Visible;
        }

        private void ValidateAccountChanges(object c, CancelEventArgs e)
        {
            // The account check runs only when no earlier handler has cancelled.
            if (!e.Cancel) e.Cancel = !PublicMessages.ChangesAllowedForAccount(SrhAgAccount.Value, NmbNetTotal.Value, InDate.Value);
        }

        void OnFormClosedStopTimer(object c, FormClosedEventArgs e)
        {
            // The timer is stopped only if it was created.
            if (RefreshTimer != null) RefreshTimer.Stop();
        }

        void OnValidatingNoop(object c, CancelEventArgs e)
        {
        }

        void OnBlockEditingIfLocked(object c, EventArgs e)
        {
            // Does nothing for an empty reader. A positive Is_End_Bill blocks editing of the
            // loaded bill.
            if (MyReader.Count == 0) return;
            if (MyReader.GetInt("Is_End_Bill") > 0)
            {
                BlockEditing();
            }
        }

        void OnAfterDeleteBillCheck(object c, EventArgs e)
        {
            // Runs the after-delete check for the current guide.
            Dalratra.Classes.DatabaseValues.CheckAfterDeleteBill(CurrentGuide);
        }

        void OnAfterDeleteBillRecheck(object c, EventArgs e)
        {
            // Runs the same after-delete check as the handler above, with the same guide.
            Dalratra.Classes.DatabaseValues.CheckAfterDeleteBill(CurrentGuide);
        }

        void OnInformationChanged(object c, EventArgs e)
        {
            // Stores the chosen information value in a static field, where it stays after this
            // form closes.
            Statics.TempKeyForInformations = SrhInformation.Value;
        }
    }
}
