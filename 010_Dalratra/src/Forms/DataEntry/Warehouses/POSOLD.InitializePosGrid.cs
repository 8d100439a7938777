/*
 * Sets up the point-of-sale form's item grid and its surrounding controls from settings looked up
 * by BillType and SrhPOSType.Value. One bill-definition row is read first and reused for the date
 * column, the price type, the owner check and the permission check. Further lookups set the custom
 * number formats on the total views, add the grid columns in a fixed order, colour the columns,
 * add print buttons and attach event handlers. Fields such as canUseMainHand, forcePriceTower,
 * myPriceType, printSettings, loc, anyPriceOperation and anyStorOperation are filled here for
 * other members of the form to read.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POSOLD : FormDataEntry
    {
        private void InitializePosGrid()
        {
            // Rows[0] is taken without a count check, so an empty result throws
            // IndexOutOfRangeException before any control is changed.
            DataRow billRow = Dalratra.Classes.Functions.GetTable(string.Concat("", BillType, ""), DataAccessingType.DataTable).Rows[0];


            string priceFormat = Dalratra.Classes.Functions.GetString(string.Concat("", SrhPOSType.Value, ""), DataAccessingType.String);
            // An empty format string leaves all four views as they were; any non-empty string
            // switches all four to that one custom format.
            if (priceFormat.Length > 0)
            {
                totalView.Formatetype = IFormatetype.Custom;
                totalView.NumberCustomFormat = priceFormat;
                amountView.Formatetype = IFormatetype.Custom;
                paidView.Formatetype = IFormatetype.Custom;
                changeView.Formatetype = IFormatetype.Custom;
                changeView.NumberCustomFormat = priceFormat;
                paidView.NumberCustomFormat = priceFormat;
                amountView.NumberCustomFormat = priceFormat;
            }

 

            // The ProductAddDate value is passed only when the bill table has that column;
            // otherwise the same column is added with an empty value, so the column order after it
            // is the same in both cases.
            if (billRow.Table.Columns.IndexOf("ProductAddDate") > -1) itemGrid.AddSearchColumn("", Translator.Term(""), "", billRow["ProductAddDate"].ToString(), "", true, "", null, "", "", "", "", "", "", 175, false, "", SearchControlType.Items);
            else itemGrid.AddSearchColumn("", Translator.Term(""), "", "", "", true, "", null, "", "", "", "", "", "", 175, false, "", SearchControlType.Items);
            itemGrid.AddNumber("", true, DatabaseProperties.QuantityFormat, "", "", "");
            itemGrid.AddSearchColumn("", Translator.Term(""), "", "", "", false, "", null, "", "", "", "", "", "", 100, true, SearchControlType.None);
            itemGrid.AddNumberViewOnly("", Translator.Term(""), 125, DatabaseProperties.ValuesFormat, "", "", "", "");

            // The flag is kept in a field, so it stays available after this setup has finished.
            canUseMainHand = Dalratra.Classes.Functions.GetBoolean(string.Concat("", SrhPOSType.Value, ""), DataAccessingType.Bool);
            if (canUseMainHand) itemGrid.AddNumber("", Translator.Term(""), false, 125, DatabaseProperties.ValuesFormat, "", "", "");
            else itemGrid.AddNumber("", Translator.Term(""), false, 125, DatabaseProperties.ValuesFormat, "", "", "");
            itemGrid.AddRatioViewOnly("", Translator.Term(""), 100, DatabaseProperties.RatioFormat, "", "", "", "");
            itemGrid.AddRatioViewOnly("", Translator.Term(""), 100, DatabaseProperties.RatioFormat, "", "", "", "");
            itemGrid.AddRatioViewOnly("", Translator.Term(""), 100, DatabaseProperties.RatioFormat, "", "", "", "");
            itemGrid.AddNumber("", Translator.Term(""), false, 100, DatabaseProperties.ValuesFormat, "", "", "");
            itemGrid.AddNumber("", Translator.Term(""), false, 100, DatabaseProperties.ValuesFormat, "", "", "");
            itemGrid.AddNumber("", Translator.Term(""), false, 100, DatabaseProperties.ValuesFormat, "", "", "");
            // This store column is bound to SrhStore, whose DefaultKey is set further down from
            // the bill type.
            itemGrid.AddSearchColumn("", Translator.Term(""), "", "", "", false, "", SrhStore, 125, SearchControlType.Stors);

            itemGrid.AddExtraCol("", Translator.Term(""), "", "");
            itemGrid.AddExtraCol("", Translator.Term(""), "", "");
            itemGrid.AddExtraCol("", Translator.Term(""), "", "");
            itemGrid.AddExtraCol("", Translator.Term(""), "", "");

            itemGrid.AddSearchOnly("", "", Translator.Term(""), "", "", "", 150);

            itemGrid.AddText("");
            itemGrid.AddText("");
            itemGrid.AddText("");
            itemGrid.AddText("");
            itemGrid.AddText("");
            itemGrid.AddText("");

            // The field is only ever set to true here, never cleared. It needs both the boolean
            // setting and NoText on the bill's OwnerID, so a bill with an owner keeps the field's
            // earlier value.
            if (Dalratra.Classes.Functions.GetBoolean(string.Concat("", SrhPOSType.Value, ""), DataAccessingType.Bool) && Dalratra.Classes.Functions.NoText(billRow["OwnerID"])) forcePriceTower = true;
            iGCol pt = itemGrid.AddTowValuesCol("", "", "");
            pt.CellStyle.TypeFlags = (iGCellTypeFlags)20;
            myPriceType = Dalratra.Classes.DatabaseValues.GetPriceType(billRow["PriceType"]);
            itemGrid.FormKey = SrhPOSType.Value;
            myPriceType = Dalratra.Classes.DatabaseValues.GetPriceType(billRow["PriceType"]);

 

            SrhStore.DefaultKey = Dalratra.Classes.DatabaseValues.BillDefaultStore(BillType);

            // Handlers are attached and columns added on each call, so calling this twice on one
            // form would duplicate both.
            itemGrid.NeedToRecalc += new EventHandler(itemGrid_NeedToRecalc);

            SrhAccount.Value = Dalratra.Classes.DatabaseValues.BillCachAccount(BillType);
            this.RecordShown += new EventHandler(POSOLD_RecordShown);
            var isPrint = Dalratra.Classes.DatabaseValues.BillShowPrintingButtons(SrhPOSType.Value);
            flcPrint.Visible = isPrint;
            // Column colours come from one comma-separated setting; the grid's EntersColumns list
            // is split from another setting in the same way.
            var formColors = Dalratra.Classes.Functions.GetString(string.Concat("", SrhPOSType.Value, ""), DataAccessingType.String).Split(',');
            itemGrid.EntersColumns = Dalratra.Classes.Functions.GetString(string.Concat("", SrhPOSType.Value, ""), DataAccessingType.String).Split(',');

            // Only columns with a positive width and a non-empty key are coloured, so hidden and
            // unkeyed columns keep their default back colour.
            foreach (iGCol ic in itemGrid.Cols)
                if (ic.Width > 0 && ic.Key != "")
                    ic.BackColor = Dalratra.Classes.Functions.InRange(ic.Key, formColors);
            // Print settings are read and buttons are added only when the bill shows printing
            // buttons. Each row of the table becomes one button wired to printButton_Click.
            if (isPrint)
            {
                printSettings = Dalratra.Classes.Functions.GetString(string.Concat("", SrhPOSType.Value, ""), DataAccessingType.String);
                foreach (DataRow dr in Dalratra.Classes.Functions.GetTable(string.Concat("", SrhPOSType.Value, ""), DataAccessingType.DataTable).Rows)
                    flcPrint.AddButton(dr[""].ToString(), dr[""].ToString(), Color.Empty).Click += new System.EventHandler(printButton_Click);
            }
            // A colour is applied only if it is neither Color.Empty nor ARGB 0.
            // UseVisualStyleBackColor is turned off first, because while it is on the visual style
            // paints over BackColor.
            Color sck = Dalratra.Classes.Functions.GetColor(string.Concat("", SrhPOSType.Value, ""), DataAccessingType.Bool);
            if (sck != System.Drawing.Color.Empty && sck.ToArgb() != 0)
            {
                amountView.UseVisualStyleBackColor = false;
                amountView.BackColor = sck;
            }
            sck = Dalratra.Classes.Functions.GetColor(string.Concat("", SrhPOSType.Value, ""), DataAccessingType.Bool);
            if (sck != System.Drawing.Color.Empty && sck.ToArgb() != 0)
            {
                btnReturn.UseVisualStyleBackColor = false;
                btnReturn.BackColor = sck;
            }
            // Runs only after every column above has been added, so the loaded style and the grid
            // settings cover the full column set.
            itemGrid.LoadStyle();
            ApplyGridSettings();
            itemGrid.DoubleClick += new EventHandler(itemGrid_DoubleClick);

            loc = Dalratra.Classes.DatabaseValues.BillLocalAdminTax(BillType);
            AddSpecialValue("", "");
            AddSpecialValue("", "");
            // These eight values use the number type and share valuesTitle.Text as their title;
            // the two calls above use the shorter overload.
            AddSpecialValue("", "", valuesTitle.Text, ValueColType.Number);
            AddSpecialValue("", "", valuesTitle.Text, ValueColType.Number);
            AddSpecialValue("", "", valuesTitle.Text, ValueColType.Number);
            AddSpecialValue("", "", valuesTitle.Text, ValueColType.Number);
            AddSpecialValue("", "", valuesTitle.Text, ValueColType.Number);
            AddSpecialValue("", "", valuesTitle.Text, ValueColType.Number);
            AddSpecialValue("", "", valuesTitle.Text, ValueColType.Number);
            AddSpecialValue("", "", valuesTitle.Text, ValueColType.Number);
            MustBarcodeLength = DatabaseProperties.BalanceBarcodeStartWith;
            // The two permission flags are looked up only when this bill value is negative. For
            // example, -1 triggers both lookups, while 0 or 5 skips them, and the flags keep their
            // earlier values.
            if (Dalratra.Classes.Functions.CNumber(billRow[""]) < 0)
            {
                anyPriceOperation = Dalratra.Classes.DatabaseValues.OperationIsAllowedAllow("", false);
                anyStorOperation = Dalratra.Classes.DatabaseValues.OperationIsAllowedAllow("", false);
            }

        }
    }
}
