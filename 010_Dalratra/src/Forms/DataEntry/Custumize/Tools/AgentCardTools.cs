/*
 * Adds a hidden account search box to a data-entry form and hooks it into the form's load, insert,
 * update and delete events. The constructor finds the MainSearchControl property row in CrDt, then
 * a CardName control in the same card container in PrDt. Only when both lookups return rows is the
 * search box set up and allowed to show. It also makes card security key on the "CardName" cell,
 * copies the form's card SQL into KeysToSave and subscribes the handlers. Before an insert,
 * VoucherCost is built from the card name and an account value; after an insert or update, the
 * DefaultJv command is run for the current record.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class AgentCardTools
    {
        /// <summary>
        /// All handlers read and write through this form, so it must be the form passed to the
        /// constructor.
        /// </summary>
        private DataFormDesignLoader DataFormLoader;
        /// <summary>
        /// IsVisible stores whether setup succeeded, while Visible is switched on and off for each
        /// record.
        /// </summary>
        private XtrSearchData MainSearchControl = new XtrSearchData();
	private string CardNameCell = "";
        //============================================================
        public AgentCardTools(ref DataFormDesignLoader ForFrm, DataTable CrDt, DataTable PrDt ,bool RightTLeft, bool ArLan)
        {
            // Starts as false, so if either lookup finds no rows, new records never show the box.
            MainSearchControl.IsVisible = false;
            DataFormLoader = ForFrm;
            DataView myDv = new DataView(CrDt);
            myDv.RowFilter = "PropertyName='" + DatabaseValues.DisplayControlPropertyDT.MainSearchControl + "'";
            DataTable myrow = myDv.ToTable();
            if (Functions.RowCount(myrow) > 0)
            {
                int myCardCon = (int)myrow.Rows[0][DatabaseValues.MyReaderTbLnames.CardContainer];
                DataView dv = new DataView(PrDt);
                // Keeps rows in the same card container whose ControlType contains "CardName"; for
                // example, a container value of 3 keeps only CardName-type controls in container
                // 3.
                dv.RowFilter = DatabaseValues.DisplayControlPropertyDT.CardContainer + "='" + myCardCon + "' And " + DatabaseValues.DisplayControlPropertyDT.ControlType + " like '%" + "CardName" + "%'";
                DataTable dt = dv.ToTable();
                if (Functions.RowCount(dt) > 0)
                {
                    MainSearchControl.Word = "Account";
                    MainSearchControl.Lable = "طبيعة الحساب";
                    // Clears the filter so that PrepareControl gets every row of PrDt, not only
                    // the CardName match.
                    dv.RowFilter = "";
                    MainSearchControl.Location = new Point(50, 50);
                    MainSearchControl.Size = new Size(250, 21);
                    MainSearchControl.SearchAutoType = ICardType.MainAccounts;
                    CustomizeTools.PrepareControl((int)myDv.ToTable().Rows[0][DatabaseValues.MyReaderTbLnames.CardContainer], MainSearchControl , ForFrm , CrDt , dv.ToTable() , RightTLeft , ArLan , ControlType.Custom);
                    // Saves the visibility that PrepareControl left, so the new-record handler can
                    // restore it.
                    MainSearchControl.IsVisible = MainSearchControl.Visible;
                }
            }
            //=======
            DataFormLoader.CardSecurityType = CardSecurityType.Card;
            DataFormLoader.SecurityCardName = "CardName";
            CardNameCell = DataFormLoader.SecurityCardName;
            //=======
            DataFormLoader.FormWillBeLoad += new EventHandler(DataFormLoader_FormWillBeLoad);
            string mySqlName = ForFrm.FormProperty(DatabaseValues.MyReaderTbLnames.CardSql, DataFormLoader.PropertiesTbl);
            // The key is written only when the form has non-empty card SQL; the insert handler
            // reads it back when no account was picked.
            if (!Functions.NoText(mySqlName)) ForFrm.KeysToSave[DatabaseValues.MyReaderTbLnames.CardSql] = mySqlName;
            DataFormLoader.DataWillBeInserted += new BooleanEventHandler(DataFormLoader_FormDataWillBeInserted);
            DataFormLoader.DataUpdateSuccessfully += new EventHandler(DataFormLoader_DataUpdateSuccessfully);
            DataFormLoader.DataInsertedSuccessfully += new EventHandler(DataFormLoader_DataInsertedSuccessfully);
            ForFrm.DataRecordLoaded += new EventHandler(DataFormLoader_DataRecordLoaded);
            ForFrm.DataRecordNew += new EventHandler(DataFormLoader_FormDataRecordNew);
            ForFrm.DataDeletedSuccessfully += new EventHandler(DataFormLoader_FormDataDeletedSuccessfully);
        }

        private void DataFormLoader_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            // Runs the DefaultJv command with the current record's guide appended; the update
            // handler does the same.
            Functions.ExcuteThis(DatabaseValues.DefaultUpdate.DefaultJv + DataFormLoader.CurrentGuide + "");
        }

        //========================
        private void DataFormLoader_FormDataDeletedSuccessfully(object sender, EventArgs e)
        {
            string mycost = DataFormLoader.MyReader.GetString(DatabaseValues.VouchersHDDesignDt.VoucherCost);
            // The cost record is deleted only if a VoucherCost value exists and the user answers
            // yes.
            if ((!Functions.NoText(mycost)) && (Functions.BooleanMessegeYesNo(DatabaseValues.ControlProperty.CbDef62)))
            {
                try
                {
                    Functions.DeleteThis(4, mycost, false);
                }
                catch
                {
                    // A failed delete shows a message and does not stop the form.
                    Functions.MsgBox(DatabaseValues.ControlProperty.CbDef63);
                }
            }
        }

        //========================
        private void DataFormLoader_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            Functions.ExcuteThis(DatabaseValues.DefaultUpdate.DefaultJv + DataFormLoader.CurrentGuide + "");
        }

        //========================
        private void DataFormLoader_FormWillBeLoad(object sender, EventArgs e)
        {
            // The box is added to the form's controls when the form loads, not in the constructor.
            DataFormLoader.Controls.Add(MainSearchControl);
        }
        //========================
        private void DataFormLoader_FormDataRecordNew(object sender, EventArgs e)
        {
            // New records show the box only if constructor setup succeeded.
            MainSearchControl.Visible = MainSearchControl.IsVisible;
           
        }
        //========================
        private void DataFormLoader_DataRecordLoaded(object sender, EventArgs e)
        {
            // Loaded records always hide the box, so only new records offer the account choice.
            MainSearchControl.Visible = false;
        }
        //========================
        private void DataFormLoader_FormDataWillBeInserted(object sender, BooleanEventArgs e)
        {
            // With an account picked, for example "1201", VoucherCost becomes BuidAccount(card
            // name, "1201"); otherwise the account comes from running the stored card SQL as a
            // scalar.
            if (MainSearchControl.Value.Length > 0)
                DataFormLoader.ExtraToSave[DatabaseValues.VouchersHDDesignDt.VoucherCost]
                    = DatabaseValues.BuidAccount(Functions.CString(DataFormLoader[CardNameCell]), MainSearchControl.Value);
            else
                DataFormLoader.ExtraToSave[DatabaseValues.VouchersHDDesignDt.VoucherCost]
                    = DatabaseValues.BuidAccount(Functions.CString(DataFormLoader[CardNameCell]),
                                                    Functions.GetString(DataFormLoader.KeysToSave[DatabaseValues.MyReaderTbLnames.CardSql] + "", DataAccessingType.Scalar));
        }

    }
}
