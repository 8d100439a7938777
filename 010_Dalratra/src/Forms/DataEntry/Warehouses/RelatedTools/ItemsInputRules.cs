/*
 * Enforces mandatory item-grid columns on a data-entry form before it saves. Each constructor
 * stores the form and its item grid, then ToPrepare builds the flag-to-column pairs and hooks the
 * form's Load. On load, ToLoad hooks BeforeDataSave, so this object has to exist before the form
 * loads. At save time, ToValied looks up each row's item record, and for every flag set true it
 * requires the matching grid column to have text. The first gap shows a message and cancels the
 * save.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class ItemsInputRules
    {
        /// <summary>
        /// The form whose Load and BeforeDataSave events are subscribed.
        /// </summary>
        private Dalratra.Forms.InheritsDalratra.DataForm _form;

        /// <summary>
        /// The grid of item rows; it comes from EGDetails or GridItems depending on the form type.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid E_G;

        /// <summary>
        /// Each pair has Value1, the item-card flag column in table 04, and Value2, the grid column
        /// that becomes mandatory when that flag is true.
        /// </summary>
        private List<TowStringsValue> Vals;

        /// <summary>
        /// All four constructors follow the same steps and differ only in which grid property they
        /// take.
        /// </summary>
        public ItemsInputRules(EntryStockTransfer _frm)
        {
            this._form = null;

            E_G = null;

            Vals = null;

            this._form = _frm;
            this.E_G = _frm.EGDetails;


            ToPrepare();
        }

        public ItemsInputRules(StockTransfare _frm)
        {
            _form = null;

            E_G = null;

            Vals = null;

            this._form = _frm;
            this.E_G = _frm.EGDetails;


            ToPrepare();
        }

        public ItemsInputRules(FrmBill _frm)
        {
            _form = null;

            E_G = null;

            Vals = null;

            this._form = _frm;
            this.E_G = _frm.GridItems;


            ToPrepare();
        }

        public ItemsInputRules(POS _frm)
        {
            _form = null;

            E_G = null;

            Vals = null;
            this._form = _frm;
            this.E_G = _frm.EGDetails;


            ToPrepare();
        }

        private void ToPrepare()
        {
            // The order of this list is the order of the checks, so the message names the first
            // missing column in this order.
            Vals = new List<TowStringsValue>();

            Vals.Add(new TowStringsValue("04Is_Have_Medical_NO", "028_Medical_NO"));
            Vals.Add(new TowStringsValue("04Is_Have_Vin_Market", "029_Vin_Market"));
            Vals.Add(new TowStringsValue("04Is_Have_Production_Date", "030_Production_Date"));
            Vals.Add(new TowStringsValue("04Is_Use_Gifts", "026_gifts"));
            Vals.Add(new TowStringsValue("04Is_Have_Quality", "031_Quality"));
            Vals.Add(new TowStringsValue("04Is_Have_Serial", "032_Serial"));


            // Hooking the save check is deferred until the form loads.
            _form.Load += (s, e) =>
            {

                ToLoad();

            };
        }

        private void ToLoad()
        {

            _form.BeforeDataSave += (s, e) =>
            {
                // A save that another handler already cancelled is not checked again.
                if (e.Cancel)
                    return;

                // Cancel becomes true whenever ToValied reports a missing value.
                e.Cancel = !this.ToValied();

            };
        }

        private bool ToValied()
        {
            string ItmCode = "";
            TBReader Br = null;


            // Rows whose item code is empty are skipped.
            for (int i = 0; i < E_G.Rows.Count; i++)
            {
                ItmCode = Functions.CString(E_G["Item_Code", i]);


                if (!Functions.NoText(ItmCode))
                {
                    // Single quotes in the code are doubled inside the literal, so A'1 is sent as
                    // 'A''1'. Of the fetched columns, only the flags named in the pairs are read
                    // here.
                    Br = Functions.GetTBReader("SELECT [04Are_Medical], [04Is_Have_Medical_NO], [04Is_Giveaway_Item], [04Account], [04Give_Costcenter], [04Is_Use_Gifts], [04Have_Gifts_Percent], [04Is_Have_Vin_Market], [04Is_Have_Production_Date], [04Is_Have_Quality], [04Is_Have_Serial], [04Is_Have_Expiry], [04Id], [04Code], [04Name_1], [04Name_2], [04Print_Name], [04Conversion_Name_1], [04Conversion_Name_2], [04Parents], [04Origin], [04Color], [04Size], [04Height], [04Width], [04Length], [04Make_Year], [04Item_Sub_Type_1], [04Item_Sub_Type_2], [04Item_Sub_Type_3], [04Brand], [04Card_Vendor], [04Have_Titles], [04Have_Gift_By_Percent], [04Have_Gift_By_Amount], [04Have_Gift_By_Item_Cnt], [04Profit_Type], [04Profit_Percent], [04Purchases_Account], [04Sales_Account], [04Sales_Returns], [04Cost_Account], [04Serial_Control_Code], [04Measuring_Unit_P], [04Measuring_Unit_S], [04Item_Weight], [04Barcode_Type], [04Is_Fixed_Barcode], [04Variable_Barcode_Format], [04Count_Cost_On], [04Last_Date_By_Cost], [04Cost], [04Base_Price], [04Exchange_Type], [04Price_1_Type], [04Price_1], [04Price_2_Type], [04Price_2], [04Price_3_Type], [04Price_3], [04Price_4_Type], [04Price_4], [04Price_5_Type], [04Price_5], [04Price_6_Type], [04Price_6], [04Price_7_Type], [04Price_7], [04Price_8_Type], [04Price_8], [04Micro_Retailer], [04Have_Formula], [04Company], [04Entering_Date], [04Entering_Time], [04Branche], [04User], [04Item_Formula] FROM [dbo].[04] WHERE [04Code] = '" + ItmCode.Replace("'", "''") + "'", DataAccessingType.WarehouseGnrl);


                    // When no item record is found, Read returns false and the row passes without
                    // checks.
                    if (Br.Read())
                    {

                        foreach (TowStringsValue V in Vals)
                        {

                            // A non-bool flag value goes through CBoolean before it is compared.
                            if (Br.GetBoolean(V.Value1) == true && Functions.NoText(E_G[V.Value2, i]))
                            {
                                // The message joins localized terms, the column's caption and the
                                // row's item code.
                                Functions.MsgBox(
                                    ProgramLanguage.Term("حقل") + " "
                                    + E_G.Cols[V.Value2].Text + " "
                                    + ProgramLanguage.Term("إلزامي , الرجاء ادخال") + " "
                                    + Functions.CString(E_G.Cells[i, "Item_Code"].Value));

                                // Validation stops at the first gap, so later rows are not
                                // checked.
                                return false;
                            }
                        }
                    }
                }
            }

            // True only when every row with an item code passes every flagged check.
            return true;
        }

    }
}
