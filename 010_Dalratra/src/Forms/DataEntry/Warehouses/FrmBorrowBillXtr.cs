/*
 * Turns the inherited bill form into a borrow bill: the constructor moves TxNote2 into TxNote3's
 * place, hides the other notes, limits credit, and sets a payment flag once the form loads.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBorrowBillXtr : FrmBill
    {
        public FrmBorrowBillXtr() 
        {
            InitializeComponent();
			TxNote2.Top = SrhInformation.Bottom + 27;
			// Location replaces the Top set above, so TxNote2 ends at TxNote3's position.
			TxNote2.Location = TxNote3.Location;
			TxNote2.ItemTag = SrhInformation.ItemTag;
            TxNote4.Visible =
                TxNote3.Visible =
                TxNote1.Visible = false;
            IsCreditLimited = true;
			FormLoaded += new EventHandler(FrmFormDataEntry_EnterDoalWorkPlace_FormLoaded);
            DataRecordLoaded += new EventHandler(FrmBorrowBillXtr_DataRecordLoaded);
			Controls.Add(TxNote1);
		}

        void FrmBorrowBillXtr_DataRecordLoaded(object sender, EventArgs e)
        {
        }

        void FrmFormDataEntry_EnterDoalWorkPlace_FormLoaded(object sender, EventArgs e)
        {
            // Set when FormLoaded fires, after the constructor has run.
            PaymentRelate.ForceSetPayment = true;
        }
    }
}
