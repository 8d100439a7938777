// The dialog that adds a customer's price (AddNew) or edits the price numbered `no` (ShowEdit) in company_cus_price, the
// table that form lists, and tells whether it saved (the caller then reloads its grid). Its plainest working form: the
// customer key and the price.
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class FrmNewPrice : Dalratra.Controls.Forms.FormOKCancel
    {
        private Dalratra.Controls.EnterDataDalratra.XtrDataText customerText;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber priceNumber;
        // The number of the price being edited; 0 while a new one is added.
        private int priceNo;
        private bool saved;

        public FrmNewPrice()
        {
            InitializeComponent();
            Accepted += SavePrice;
        }

        private void InitializeComponent()
        {
            customerText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            priceNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            SuspendLayout();
            // 
            // customerText
            // 
            customerText.Location = new System.Drawing.Point(12, 12);
            customerText.Name = "customerText";
            customerText.Size = new System.Drawing.Size(360, 25);
            customerText.TabIndex = 0;
            // 
            // priceNumber
            // 
            priceNumber.Location = new System.Drawing.Point(12, 45);
            priceNumber.Name = "priceNumber";
            priceNumber.Size = new System.Drawing.Size(360, 25);
            priceNumber.TabIndex = 1;
            // 
            // FrmNewPrice
            // 
            ClientSize = new System.Drawing.Size(384, 222);
            Controls.Add(customerText);
            Controls.Add(priceNumber);
            Name = "FrmNewPrice";
            ResumeLayout(false);
        }

        /// <summary>Shows the dialog for a new price; true when one was saved.</summary>
        public bool AddNew()
        {
            priceNo = 0;
            ShowMeAsDialog();
            return saved;
        }

        /// <summary>Shows the price numbered no for editing; true when it was saved.</summary>
        public bool ShowEdit(int no)
        {
            priceNo = no;
            using (SqlCommand DBCommand = new SqlCommand("SELECT cus_id, Price FROM company_cus_price WHERE no = @no", Statics.DataConnection))
            {
                DBCommand.Parameters.AddWithValue("@no", no);
                using (SqlDataReader DBReader = DBCommand.ExecuteReader())
                {
                    if (DBReader.Read())
                    {
                        customerText.Value = Functions.CString(DBReader[0]);
                        priceNumber.Value = Functions.CNumber(DBReader[1]);
                    }
                }
            }
            ShowMeAsDialog();
            return saved;
        }

        private void SavePrice(object sender, CancelEventArgs e)
        {
            string Stmnt = priceNo > 0
                ? "UPDATE company_cus_price SET cus_id = @cus, Price = @price WHERE no = @no"
                : "INSERT INTO company_cus_price (cus_id, Price) VALUES (@cus, @price)";
            using (SqlCommand DBCommand = new SqlCommand(Stmnt, Statics.DataConnection))
            {
                DBCommand.Parameters.AddWithValue("@cus", customerText.Value ?? "");
                DBCommand.Parameters.AddWithValue("@price", priceNumber.Value);
                if (priceNo > 0) DBCommand.Parameters.AddWithValue("@no", priceNo);
                DBCommand.ExecuteNonQuery();
            }
            saved = true;
        }
    }
}
