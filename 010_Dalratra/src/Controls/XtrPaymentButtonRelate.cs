/*
 * Keeps a table of payment methods in step with a data form's record and checks it against the
 * invoice net value. PrepareMe wires one button and the form's events: loading a record fills
 * MyTbl from stored payments, and a new record clears it. Saving checks that the payment rows sum
 * to the net value minus the down payment. After a successful insert or update, the stored
 * payments for the current guide are replaced by MyTbl's rows. The button opens the payments
 * editor with the remaining amount and date, and the table it returns becomes MyTbl.
 */
#region

using System;
using System.Data;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using static Dalratra.Classes.DatabaseVoids;
using static Dalratra.Classes.Functions;
using static Dalratra.Classes.ProgramLanguage;
using Dalratra.Controls.EnterDataXtra;

#endregion

using static Dalratra.Controls.sqlx_ALL;
namespace Dalratra.Controls
{
  public class XtrPaymentButtonRelate
  {
    private         XtrButton             Btn;
    public          DataForm              MyForm;
    private         XtrDataNumber         NetValueControl;
    private         XtrDataNumber         DownPaymentControl;
    /// <summary>
    /// Set only by the PaymentsDetailsButton overload of PrepareMe; DownPaymentControl is set only
    /// by the other overload, and DownPayment reads whichever one was given.
    /// </summary>
    private         PaymentsDetailsButton CounterDownPaymentControl;
    public          DataTable             MyTbl;
    private         XtrDateControl        OnDateControl;
    /// <summary>
    /// When true, saving is refused if MyTbl is null or has no rows.
    /// </summary>
    public          bool                  ForceSetPayment;
    public string DefaultNotes
    {
      get
      {
        if (CounterDownPaymentControl != null)
          return CounterDownPaymentControl.DefaultNotes;
        return "";
      }
      set
      {
        if (CounterDownPaymentControl != null) CounterDownPaymentControl.DefaultNotes = value;
      }
    }

    /// <summary>
    /// One of the two public overloads must be called before use; each stores its down-payment
    /// control and then runs the shared wiring.
    /// </summary>
    public void PrepareMe(XtrButton Btn, DataForm Frm, XtrDataNumber NetValueControl,
      PaymentsDetailsButton DownPaymentControl, XtrDateControl OnDateControl)
    {
      this.CounterDownPaymentControl = DownPaymentControl;
      PrepareMe(Btn, Frm, NetValueControl, OnDateControl);
    }

    public void PrepareMe(XtrButton Btn, DataForm Frm, XtrDataNumber NetValueControl,
      XtrDataNumber DownPaymentControl, XtrDateControl OnDateControl)
    {
      this.DownPaymentControl = DownPaymentControl;
      PrepareMe(Btn, Frm, NetValueControl, OnDateControl);
    }

    private void PrepareMe(XtrButton button, DataForm form, XtrDataNumber netValueControl, XtrDateControl onDateControl)
    {
      MyForm = form;
      Btn = button;
      NetValueControl = netValueControl;
      OnDateControl = onDateControl;
      Btn.Click += Btn_Click;
      MyForm.BeforeDataSave += MyForm_BeforeDataSave;
      MyForm.DataInsertedSuccessfully += MyForm_DataInsertedSuccessfully;
      // Updates reuse the insert handler, so payments are rewritten after either kind of save.
      MyForm.DataUpdateSuccessfully += MyForm_DataInsertedSuccessfully;
      MyForm.DataRecordLoaded += MyForm_DataRecordLoaded;
      MyForm.DataRecordNew += MyForm_RecordNew;
    }

    /// <summary>
    /// Caption taken from the first new-record event and put back on the payment-details button
    /// each time a new record starts.
    /// </summary>
    private string tmpName = "";
    private void MyForm_RecordNew(object sender, EventArgs e)
    {
      if (MyTbl != null)
        MyTbl.Rows.Clear();
      if (NoText(tmpName))
        tmpName = Term("Payments");
      if (CounterDownPaymentControl != null && CounterDownPaymentControl.MyData != null)
      {
        CounterDownPaymentControl.MyData.Rows.Clear();
        CounterDownPaymentControl.Text = tmpName;
      }
    }

    private void MyForm_DataRecordLoaded(object sender, EventArgs e)
    {
      MyTbl = GetTable(sqlx_ALL.txt_SELECT_Payment_From_OpPayments_Where_OpGuide_Equal + MyForm.CurrentGuide + sqlx_RecordNo,
        DataAccessingType.Case1);
    }

    private void MyForm_BeforeDataSave(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Another handler has already cancelled the save, so no further check or message is needed.
      if (e.Cancel)
        return;
      if (ForceSetPayment && (MyTbl == null || MyTbl.Rows.Count == 0))
      {
        MsgBox(sqlx_ALL.txt_CANNOT_save_this_record_because_it_doesnt_contains_a_payment_method);
        e.Cancel = true;
      }

      if (MyTbl != null)
      {
        if (MyTbl.Rows.Count > 0)
        {
          // Both sides are rounded to three decimals before the exact comparison. For example, a
          // net value of 100 with a down payment of 30 needs payment rows that sum to 70.000. An
          // empty table skips this check.
          var val1 = Math.Round(GetTotalFromTable(sqlx_ALL.txt_PaymentValue, MyTbl), 3);
          if (val1 != Math.Round(NetValueControl.Value - DownPayment, 3))
          {
            MsgBox(sqlx_ALL
              .txt_CANNOT_save_this_record_because_the_total_of_payment_methods_does_not_equal_to_the_net_invoice_value);
            e.Cancel = true;
          }
        }
      }
    }

    /// <summary>
    /// Reads DownPaymentControl when it is set, otherwise the PaymentsDetailsButton, so one of them
    /// must have been supplied through PrepareMe.
    /// </summary>
    private double DownPayment => (DownPaymentControl == null) ? CounterDownPaymentControl.Value : DownPaymentControl.Value;

    private void MyForm_DataInsertedSuccessfully(object sender, EventArgs e)
    {
      var str = MyForm.CurrentGuide;
      // All stored payments for the guide are deleted first, so the inserts below replace rows
      // rather than add to them; when MyTbl is null, the record ends up with no payments.
      ExcuteThis(sqlx_ALL.txt_DELETE_FROM_OpPayments_Where_OpGuide_Equal + str + sqlx_RecordNo);
      if (MyTbl != null)
      {
        var str2 = sqlx_ALL.value_INSERT_Into_OpPayments_PayType_Document_Value_Notes_Date;
        for (var index = 0; index < MyTbl.Rows.Count; ++index)
        {
          // Shared value list for one row: guide, payment value, and the row's date converted by
          // GetDateValue. The paymentdate cell must hold a DateTime for the cast to succeed.
          var strArray = new string[6];
          strArray[0]  = sqlx_RecordNo;
          strArray[1]  = str;
          strArray[2]  = sqlx_ALL.value_COMMA_N;
          strArray[3]  = MyTbl.Rows[index][sqlx_ALL.txt_PaymentValue].ToString();
          strArray[4]  = sqlx_ALL.MID_COMMA_N;
          var num = GetDateValue((DateTime) MyTbl.Rows[index][sqlx_ALL.paymentdate]);
          strArray[5] = num.ToString();
          var str3 = string.Concat(strArray);
          // Rows without notes use the shorter statement. Otherwise the notes text is appended
          // with single quotes doubled so it stays inside the SQL string literal.
          if (NoText(MyTbl.Rows[index][sqlx_ALL.g_text]))
          {
            strArray    = new string[5];
            strArray[0] = sqlx_ALL.value_INSERT_Into;
            strArray[1] = str2;
            strArray[2] = sqlx_ALL.value_VALUES;
            strArray[3] = str3;
            strArray[4] = sqlx__P;
            ExcuteThis(string.Concat(strArray));
          }
          else
          {
            strArray    = new string[7];
            strArray[0] = sqlx_ALL.value_INSERT_Into;
            strArray[1] = str2;
            strArray[2] = sqlx_value_VALUES_OpenP;
            strArray[3] = str3;
            strArray[4] = sqlx_COMMA_;
            strArray[5] = CString(MyTbl.Rows[index][sqlx_ALL.g_text]).Replace("'", "''");
            strArray[6] = sqlx__V_S;
            ExcuteThis(string.Concat(strArray));
          }
        }
      }
    }

    private void Btn_Click(object sender, EventArgs e)
    {
      // The editor gets the current table, the amount still to cover after the down payment, and
      // the date. Whatever it returns replaces MyTbl, and it is only stored on the next successful
      // save.
      MyTbl = ControlsLibraries.ShowPayments(MyTbl, NetValueControl.Value - DownPayment, OnDateControl.Value);
    }
  }
}
