/*
 * Drives two buttons on a data form that each link the current record to a separate store guide,
 * one through the StoreInGuide column and one through StoreOutGuide. The form's load, update and
 * new-record events set the buttons' state, and CheckButtons reads the form's current reader row
 * to decide, for each button, whether it offers creation or shows the linked bill's name and
 * number. A click either deletes the linked guide's detail rows or saves the form and updates the
 * master row. It then re-queries the reader for the current guide and refreshes the buttons, so
 * MyForm.MyReader is the state every method shares.
 */
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using static Dalratra.Classes.DatabaseVoids;
using static Dalratra.Classes.Functions;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

using static Dalratra.Controls.sqlx_ALL;
namespace Dalratra.Controls
{
  public class ManufactureTowBillsButtons
  {
    DataForm
      MyForm;
    XtrButton
      Btn1,
      Btn2;
    XtrDataDate
      dt1,
      dt2;
    bool
      isLoaded = true;

    public ManufactureTowBillsButtons(
      DataForm ForForm,
      XtrButton Btn1,
      XtrButton Btn2,
      XtrDataDate DateCr1,
      XtrDataDate DateCr2)
    {
      MyForm = ForForm;
      this.Btn1 = Btn1;
      this.Btn2 = Btn2;
      // New records disable both buttons until a record load or a successful update calls
      // CheckButtons again.
      MyForm.DataRecordNew += MyForm_DataRecordNew;
      MyForm.DataUpdateSuccessfully += MyForm_DataUpdateSuccessfully;
      MyForm.DataRecordLoaded += MyForm_DataRecordLoaded;
      this.Btn1.Click += Btn1_Click;
      this.Btn2.Click += Btn2_Click;
      dt1 = DateCr1;
      dt2 = DateCr2;
    }

    private void MyForm_DataRecordLoaded(object sender, System.EventArgs e)
    {
      CheckButtons();
    }

    private void MyForm_DataUpdateSuccessfully(object sender, System.EventArgs e)
    {
      CheckButtons();
    }

    /// <summary>
    /// Handles the StoreOutGuide link and needs a positive date in dt2; otherwise the form reports
    /// the error on that control and nothing else runs.
    /// </summary>
    private void Btn2_Click(object sender, System.EventArgs e)
    {
      if (dt2.DateValue > 0)
      {
        // Case1 means a guide is already linked, so that guide's detail rows are deleted, using
        // the guide read from the current reader row.
        if (Btn2.CommandState == CommandState.Case1)
        {
          RunCommand(sqlx_ALL.txt_DELETE_FROM_OpDetails_WHERE_OpGuide_Equal, 0, "",
          CString(MyForm.MyReader[sqlx_ALL.StoreOutGuide]));
        }
        else if (isLoaded)
        {
          // Saves the form first; the master update runs only if the save succeeds, and its
          // statement is built from the current guide and translated column terms.
          if (DataEntryMethods.DataRecordUpdate(MyForm, true))
            ExcuteThis(sqlx_UPDATE_OpMaster_SET__ + MyForm.CurrentGuide + sqlx_QE +
                       Translator.Term(sqlx_ALL.txt_OpGuide) + sqlx_QE + Translator.Term(sqlx_ALL.ManufactureTowDate) +
                       sqlx_ALL.txt_StoreOutGuide_Update_End);
        }
        // Re-reads the record after either branch so CheckButtons sees the changed guide columns;
        // if no row comes back, the buttons keep their previous state.
        MyForm.MyReader = GetTBReader(sqlx_ALL.SELECT_Accounts_OpGuide_Accounts_OpNo_Store_OpGuides_StoreInGuide_Store_OpGuides_StoreOutGuide_Store_OpGuides_StoreInGuide_EQ_OpGuide_OR_StoreOutGuide_EQ_OpGuide_OR_ManufactureTow_EQ_OpGuide_OR_ManufactureTowDate_EQ_OpGuide +
          MyForm.CurrentGuide + sqlx_RecordNo, DataAccessingType.Case1);
        if (MyForm.MyReader.Read())
          CheckButtons();
      }
      else
      {
        MyForm.ShowError(dt2);
      }
    }

    /// <summary>
    /// Same flow as Btn2_Click, but for dt1, Btn1 and the StoreInGuide column.
    /// </summary>
    private void Btn1_Click(object sender, System.EventArgs e)
    {
      if (dt1.DateValue > 0)
      {
        if (Btn1.CommandState == CommandState.Case1)
        {
          RunCommand(sqlx_ALL.txt_DELETE_FROM_OpDetails_WHERE_OpGuide_Equal, 0, "",
            CString(MyForm.MyReader[sqlx_ALL.StoreInGuide]));
        }
        else if (isLoaded)
        {
          if (DataEntryMethods.DataRecordUpdate(MyForm, true))
            ExcuteThis(sqlx_UPDATE_OpMaster_SET__ + MyForm.CurrentGuide + sqlx_QE +
                       Translator.Term(sqlx_ALL.txt_OpGuide) + sqlx_QE + Translator.Term(sqlx_ALL.ManufactureTowDate) +
                       sqlx_ALL.txt_StoreInGuide_Update_End);
        }
        MyForm.MyReader = GetTBReader(sqlx_ALL.SELECT_Accounts_OpGuide_Accounts_OpNo_Store_OpGuides_StoreInGuide_Store_OpGuides_StoreOutGuide_Store_OpGuides_StoreInGuide_EQ_OpGuide_OR_StoreOutGuide_EQ_OpGuide_OR_ManufactureTow_EQ_OpGuide_OR_ManufactureTowDate_EQ_OpGuide +
          MyForm.CurrentGuide + sqlx_RecordNo, DataAccessingType.Case1);
        if (MyForm.MyReader.Read())
          CheckButtons();
      }
      else
      {
        MyForm.ShowError(dt1);
      }
    }

    /// <summary>
    /// Enables both buttons, then sets each one from its guide column. An empty column gives Case2
    /// with a create caption. A filled column gives Case1 with the bill name and the operation
    /// number looked up by that guide.
    /// </summary>
    public void CheckButtons()
    {
      Btn2.Enabled = Btn1.Enabled = true;
      var i = 0;
      var str = "";
      var str2 = "";
      // The loop only serves to redo the checks after a stale link is cleared, and i caps how many
      // passes reach continue.
      while (true)
      {
        ++i;
        if (NoText(MyForm.MyReader[sqlx_ALL.StoreInGuide]))
        {
          Btn1.CommandState = CommandState.Case2;
          Btn1.Text = Translator.Term(sqlx_ALL.CreateGuide);
        }
        else
        {
          Btn1.CommandState = CommandState.Case1;
          str = MyForm.MyReader.GetString(sqlx_ALL.StoreInGuide);
          str2 = GetString(sqlx_ALL.SELECT_Accounts_AccountName_From_OpGuides_Where_OpMaster_OpGuide_Equal__ + str +
                           sqlx_RecordNo, DataAccessingType.Case1);
          // A guide whose account-name lookup comes back empty is treated as stale: the reader
          // field becomes DBNull and the master row is cleared, so the next pass takes the Case2
          // branch. For example, on pass 1 it clears and continues, and on pass 2 NoText is true.
          // On the third pass the caption is still built from the empty name.
          if (NoText(str) || NoText(str2))
          {
            MyForm.MyReader[sqlx_ALL.StoreInGuide] = System.DBNull.Value;
            ExcuteThis(sqlx_ALL.UPDATE_OpMaster_SET_OpMaster_StoreInGuide_Equal_Null_WHERE_OpGuide_Equal__ + str +
                       sqlx_RecordNo);
            if (i < 3)
              continue;
          }
          Btn1.Text =DatabaseValues.BillName(str2) + sqlx_value_G +CInt(GetNumber(sqlx_ALL.SELECT_Accounts_OpNo_From_OpGuides_Where_OpMaster_OpGuide_Equal__ + str +
                                                 sqlx_RecordNo, DataAccessingType.Case1));
        }
        if (NoText(MyForm.MyReader[sqlx_ALL.StoreOutGuide]))
        {
          Btn2.CommandState = CommandState.Case2;
          Btn2.Text = Translator.Term(sqlx_ALL.CreateGuide);
        }
        else
        {
          Btn2.CommandState = CommandState.Case1;
          str = MyForm.MyReader.GetString(sqlx_ALL.StoreOutGuide);
          str2 = GetString(sqlx_ALL.SELECT_Accounts_AccountName_From_OpGuides_Where_OpMaster_OpGuide_Equal__ + str +
                           sqlx_RecordNo, DataAccessingType.Case1);
          // Same stale-link handling for StoreOutGuide; its continue also re-evaluates Btn1 from
          // the top of the loop.
          if (NoText(str) || NoText(str2))
          {
            MyForm.MyReader[sqlx_ALL.StoreOutGuide] = System.DBNull.Value;
            ExcuteThis(sqlx_ALL.UPDATE_OpMaster_SET_OpMaster_StoreOutGuide_Equal_Null_WHERE_OpGuide_Equal__ + str +
                       sqlx_RecordNo);
            if (i < 3)
              continue;
          }
          Btn2.Text =DatabaseValues.BillName(str2) + sqlx_value_G +
                     CInt(GetNumber(sqlx_ALL.SELECT_Accounts_OpNo_From_OpGuides_Where_OpMaster_OpGuide_Equal__ + str +
                               sqlx_RecordNo, DataAccessingType.Case1));
        }
        break;
      }
    }

    private void MyForm_DataRecordNew(object sender, System.EventArgs e)
    {
      Btn2.Enabled = Btn1.Enabled = false;
    }
  }
}
