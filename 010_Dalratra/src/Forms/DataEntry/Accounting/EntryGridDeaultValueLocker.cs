/*
 * Locks or unlocks the rate and amount cells of an entry grid's current row, depending on that
 * row's currency. The constructor adds an entry for the grid to a ControlDefaultValueCollection,
 * with rules on its CURRENCY column that refer to the card currency, and hooks the grid's
 * LostFocus event. Each time the grid loses focus, the current row's RATE cell is set editable or
 * read-only, and so is Amount or #Amount when that column exists. The card currency comes from the
 * DataForm that hosts the grid.
 */
#region using directives

using System;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Forms.InheritsXtra;
using System.Windows.Forms;
using Dalratra.Forms.InheritsDalratra;

#endregion

namespace Dalratra.Forms.DataEntry.Accounting
{
    public class EntryGridDeaultValueLocker
    {
        ControlDefaultValueCollection Controls = null;
        XtrEnterDataGrid Tv = null;
        int FieldCHSHTGNumerRow = 0;
        DataForm kdATable = null;

        DataForm DataTable
        {
            get
            {
                // The form is looked up on first use and cached. If the grid's form is not a
                // DataForm, this stays null and the lookup is tried again on the next access.
                if (kdATable == null)
                {
                    Form tableForm = Tv.FindForm();
                    if (tableForm is DataForm)
                        kdATable = (DataForm)tableForm;
                }
                return kdATable;
            }
        }

        string TableCurrency
        {
            get
            {
                // Falls back to an empty string when the grid is not hosted in a DataForm.
                if (DataTable == null) return "";
                return DataTable.CardCurrency.Value;
            }
        }

        /// <summary>
        /// When true, a row whose currency equals the hosting form's card currency is unlocked,
        /// even if it is in the default currency.
        /// </summary>
        public bool _forceExactCardCurrency = false;

        public EntryGridDeaultValueLocker(XtrEnterDataGrid nTv)
        {
            Tv = nTv;
            Controls = new ControlDefaultValueCollection();

            ControlDefaultValue cV = Controls.AddLocMethod(Tv, "*!default! CURRENCY");
            cV.AddRule("default", "= ThisTable.CardCurrency");
            cV.AddRule("ThisTable","CardCurrency");
            cV.AddRule("CardCurrency", "%CardCurrency; return TableCurrency");

            #region CHECH EDITALBE METHOD
            // The editability check runs each time the grid loses focus.
            Tv.LostFocus += new EventHandler(CheckRateEditable);
            #endregion

        }

        private void CheckRateEditable(object sender, EventArgs e)
        {
            // With no current row there is no cell to lock or unlock.
            if (Tv.CurRow == null) return;
            // Unlocks when the row's upper-cased currency differs from the database default, or
            // when the flag is set and the currency equals the card currency. For example, a row
            // in the default currency stays locked unless the flag is on and the card uses that
            // same currency.
            if (Functions.CString(Tv["CURRENCY", Tv.CurRow.Index]).ToUpper() != DatabaseProperties.DefaultCurrency
                || (_forceExactCardCurrency && Functions.IsEqualString(Tv["CURRENCY", Tv.CurRow.Index], TableCurrency)))
            {
                #region USD OTHER
                Tv.Cells[Tv.CurRow.Index, "RATE"].ReadOnly = iGBool.False;
                // Amount columns are optional, so each key is checked before its cell is touched.
                if (Tv.Cols.KeyExists("Amount"))
                    Tv.Cells[Tv.CurRow.Index, "Amount"].ReadOnly = iGBool.False;
                if (Tv.Cols.KeyExists("#Amount"))
                    Tv.Cells[Tv.CurRow.Index, "#Amount"].ReadOnly = iGBool.False;
                #endregion
            }
            else
            {
                #region USD ONLY
                // Rows in the default currency get RATE and any Amount columns locked.
                Tv.Cells[Tv.CurRow.Index, "RATE"].ReadOnly = iGBool.True;
                if (Tv.Cols.KeyExists("Amount"))
                    Tv.Cells[Tv.CurRow.Index, "Amount"].ReadOnly = iGBool.True;
                if (Tv.Cols.KeyExists("#Amount"))
                    Tv.Cells[Tv.CurRow.Index, "#Amount"].ReadOnly = iGBool.True;
                #endregion
            }
        }
    }
}
