/*
 * Settles currency exchange differences for one account against another. Choosing an account fills
 * the grid with one row per non-default currency found in its transactions, then a final row for
 * the default currency. Each row shows the account's balance in both Debet and ResidueOfCurrency,
 * and only ResidueOfCurrency can be selected for editing. Choosing the second account enables the
 * accept button. Accepting writes one transaction header, then a pair of entries for each row
 * whose two values differ, and closes the form. _defaultCurrency is set when the form loads and is
 * used both to build the rows and to choose how each row is posted.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using TenTec.Windows.iGridLib;
using Functions = Dalratra.Classes.Functions;

namespace Dalratra.Forms.Managment
{
    public partial class FrmDifferencesExchangeSettlement : XtrForm
    {
        /// <summary>
        /// Trimmed default currency code. It stays empty until the load handler runs, and both
        /// filling and posting compare trimmed currency values against it.
        /// </summary>
        private string _defaultCurrency = "";

        /// <summary>The form's key, as its designer sets it.</summary>
        public string Key = "";

        public FrmDifferencesExchangeSettlement()
        {
            InitializeComponent();
            xtrButton1.Image = ProgramResource.BtCancel;
            DalratraButton3.Image = ProgramResource.BtAccept;
            // Each committed cell edit passes through this handler, which flags the edited row.
            ergInterestGrid1.AfterCommitEdit += ExchangeSettlementGrid_AfterCommitEdit;
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        private void ExchangeSettlementGrid_AfterCommitEdit(object c, iGAfterCommitEditEventArgs e)
        {
            // Rows are created with Tag 0, so Tag 1 marks a row whose cell the user has edited.
            ergInterestGrid1.Rows[e.RowIndex].Tag = 1;
        }

        private void DifferencesExchangeSettlement_WillBeLoad(object c, EventArgs e)
        {
            // Currency and Debet cells are made unselectable, which leaves ResidueOfCurrency as
            // the only column the user can change.
            ergInterestGrid1.AddSearchColumn("Currency", "Currency", true, ICardType.Currency).CellStyle.Selectable = iGBool.False;
            ergInterestGrid1.AddNumber("Debet", "Debet", true, 125, "", "", null, DatabaseProperties.ValuesFormat, 0, "").CellStyle.Selectable = iGBool.False;
            ergInterestGrid1.AddNumber("ResidueOfCurrency", "ResidueOfCurrency", true, 125, "", "", null, DatabaseProperties.ValuesFormat, 0, "");
            // Trimmed here so it matches the trimmed currency values read from the database and
            // from the grid.
            _defaultCurrency = DatabaseProperties.DefaultCurrency.Trim();
        }

        #region Read & Derive Data

        private void getData()
        {
            // The accept button needs both accounts to be filled and more than one row. The
            // default-currency row is always added, so this means at least one foreign-currency
            // row exists.
            DalratraButton3.Enabled = this.ekSearchData1.Value.Length > 0 && this.deSearchData1.Value.Length > 0 && ergInterestGrid1.Rows.Count > 1;
        }

        private void ekSearchData1_ValueChanged(object c, EventArgs e)
        {
            // Rows from the previously chosen account are dropped before anything else happens,
            // including when the field has been emptied.
            ergInterestGrid1.Rows.Clear();
            if (ekSearchData1.IsEmpty) return;
            // The account's own currency; a grid row in that currency is made unselectable further
            // down.
            string fromCurrency = DatabaseValues.AccountDefaultCurrency(ekSearchData1.Value);
            if (ekSearchData1.Value.Length > 0)
            {
                // Each distinct TBRow5 value among the account's non-deleted type 1 transactions
                // is treated as a currency code.
                var reader = Functions.GetTBReader(
                    "select DISTINCT TBRow5 from DalratraTransactionsView_01 where Deleted=0 AND TBType=1 AND TBCode=" + Functions.CNumber(ekSearchData1.Value)
                    , DataAccessingType.Automatic);
                while(reader.Read()){
                    // The default currency is skipped here because it is always appended as the
                    // last row.
                    if (reader[0].ToString().Trim() != _defaultCurrency)
                    {
                        var currentRow = ergInterestGrid1.Rows.Add();
                        currentRow.Tag = 0;
                        ergInterestGrid1["Currency", ergInterestGrid1.Rows.Count - 1] = reader[0];
                        // Both columns receive the same balance, converted at that currency's
                        // rate, so a row counts as a difference only after the user changes
                        // ResidueOfCurrency.
                        ergInterestGrid1["ResidueOfCurrency", ergInterestGrid1.Rows.Count - 1] = ergInterestGrid1["Debet", ergInterestGrid1.Rows.Count - 1] = (object)DatabaseValues.AccountBalance(ekSearchData1.Value, reader.GetString("TBRow5"), DatabaseValues.CurrencyRate(reader.GetString("TBRow5")), 0, 0);
                        if (Functions.IsEqualString(fromCurrency, reader[0])) currentRow.Selectable = iGBool.False;
                    }
                }
                // The last row is always the default currency. It is locked when the account has
                // no currency of its own or already uses the default one.
                ergInterestGrid1.Rows.Add().Tag = 0;
                if (Functions.NoText(fromCurrency) || Functions.IsEqualString(fromCurrency, this._defaultCurrency)) ergInterestGrid1.Rows[ergInterestGrid1.Rows.Count - 1].Selectable = iGBool.False;
                ergInterestGrid1["Currency", ergInterestGrid1.Rows.Count - 1] = (object)this._defaultCurrency;
                // The default-currency row uses the one-argument balance overload, with no
                // currency or rate passed.
                ergInterestGrid1["ResidueOfCurrency", ergInterestGrid1.Rows.Count - 1] = ergInterestGrid1["Debet", ergInterestGrid1.Rows.Count - 1] = (object)DatabaseValues.AccountBalance(ekSearchData1.Value);
            }
            getData();
        }

        private void deSearchData1_ValueChanged(object c, System.EventArgs e)
        {
            getData();
        }

        #endregion

   /// <summary>
   /// Posts the differences entered in the grid as transactions, then reports the header number and
   /// closes the form.
   /// </summary>
   private void DalratraButton3_Click(object c, EventArgs e)
        {
            // Counts rows whose ResidueOfCurrency differs from Debet. A count of zero shows the
            // no-differences message, and nothing is written.
            var count = 0;
            // ReSharper disable once ForCanBeConvertedToForeach
            for (var i = 0; i < ergInterestGrid1.Rows.Count; i++)
                if (!(Functions.CNumber(ergInterestGrid1["ResidueOfCurrency", i]) == Functions.CNumber(ergInterestGrid1["Debet", i]))) count++;
            if (count > 0)
            {
                if (Functions.BooleanMessege(
                    "هل انت متأكد أنك تريد تنفيذ عملية تسوية فروق الصرف ؟؟ كافة الحركات الغير مسواة هذا اليوم سوف تنتقل إلى حساب فروق الصرف و الحركات التي تم تسويتها تعتبر أحداث فروق صرف حقيقية"
                    ))
                {
                    var destTitle = SqlText(Translator.Term("فارق الصرف"));
                    var defaultCurrency = SqlText(_defaultCurrency);
                    // The new header number is the current maximum RowNumber plus one; for
                    // example, 57 gives 58. The same number is shown in the closing message.
                    var recordNumber = (int)Functions.GetNumber("select max(RowNumber)+1 from Transactions", DataAccessingType.Automatic);
                    var customId = Guid.NewGuid().ToString();
                    // A fresh GUID is written into the header and into every entry below, which
                    // ties all of them to this one settlement.
                    Functions.InsertValues(11, "Transactions",
                        "'" + customId + "'," + recordNumber + "," + Functions.TodayValue() + ",'" + defaultCurrency + "',0,0,'" + destTitle + "'", false);
                    // ReSharper disable once ForCanBeConvertedToForeach
                    for (var i = 0; i < ergInterestGrid1.Rows.Count; i++)
                    {
                        if (!(Functions.CNumber(ergInterestGrid1["ResidueOfCurrency", i]) == Functions.CNumber(ergInterestGrid1["Debet", i])))
                        {
                            // Residue minus balance: a residue of 1000 against a balance of 950
                            // gives 50, while 900 against 950 gives -50.
                            var amount = Functions.CNumber(ergInterestGrid1["ResidueOfCurrency", i]) - Functions.CNumber(ergInterestGrid1["Debet", i]);
                            var rowCurrency = SqlText(ergInterestGrid1["Currency", i].ToString());

                            // Default-currency rows put the amount into both numeric fields of the
                            // paired entry. Foreign-currency rows put zeros there.
                            if (ergInterestGrid1["Currency", i].ToString().Trim() == _defaultCurrency)
                            {
                                // When the amount is positive, the first entry runs from the
                                // chosen account to the second account in the row's currency, and
                                // the paired default-currency entry runs the other way.
                                if (amount > 0)
                                {
                                    Functions.InsertValues(12, "Transactions",
                                        "'" + customId + "','" + SqlText(ekSearchData1.Value) + "','" + SqlText(deSearchData1.Value) + "','" +
                                        rowCurrency + "'," + amount + ",0,'" + destTitle + "'", true);

                                    Functions.InsertValues(12, "Transactions",
                                        "'" + customId + "','" + SqlText(deSearchData1.Value) + "','" + SqlText(ekSearchData1.Value) + "','" +
                                        defaultCurrency + "'," + amount + "," + amount + ",'" + destTitle + "'", true);
                                }
                                else if (amount < 0)
                                {
                                    // When the amount is negative, it is negated so the inserted
                                    // figures stay positive; for example, -50 becomes 50. The
                                    // direction of the two accounts is swapped instead.
                                    amount *= -1;
                                    Functions.InsertValues(12, "Transactions",
                                        "'" + customId + "','" + SqlText(deSearchData1.Value) + "','" + SqlText(ekSearchData1.Value) + "','" +
                                        rowCurrency + "'," + amount + ",0,'" + destTitle + "'", true);
                                    Functions.InsertValues(12, "Transactions",
                                        "'" + customId + "','" + SqlText(ekSearchData1.Value) + "','" + SqlText(deSearchData1.Value) + "','" +
                                        defaultCurrency + "'," + amount + "," + amount + ",'" + destTitle + "'", true);
                                }

                            }
                            else
                            {
                                // For foreign-currency rows the amount goes into the second
                                // numeric field of the currency entry. The paired default-currency
                                // entry in the opposite direction carries zeros.
                                if (amount > 0)
                                {
                                    Functions.InsertValues(12, "Transactions",
                                        "'" + customId + "','" + SqlText(ekSearchData1.Value) + "','" + SqlText(deSearchData1.Value) + "','" +
                                        rowCurrency + "',0," + amount + ",'" + destTitle + "'", true);
                                    Functions.InsertValues(12, "Transactions",
                                        "'" + customId + "','" + SqlText(deSearchData1.Value) + "','" + SqlText(ekSearchData1.Value) + "','" +
                                        defaultCurrency + "',0,0,'" + destTitle + "'", true);
                                    
                                }
                                else if (amount < 0)
                                {
                                    // As with the default currency, a negative difference becomes
                                    // positive and the two accounts trade places.
                                    amount *= -1;
                                    Functions.InsertValues(12, "Transactions",
                                        "'" + customId + "','" + SqlText(deSearchData1.Value) + "','" + SqlText(ekSearchData1.Value) + "','" +
                                        rowCurrency + "',0," + amount + ",'" + destTitle + "'", true);
                                    Functions.InsertValues(12, "Transactions",
                                        "'" + customId + "','" + SqlText(ekSearchData1.Value) + "','" + SqlText(deSearchData1.Value) + "','" +
                                        defaultCurrency + "',0,0,'" + destTitle + "'", true);
                                }
                            }
                        }
                    }
                    // The header number is appended to the translated success message before the
                    // form closes.
                    Functions.MsgBox(Translator.Term("تم تنفيذ عملية تسوية فروق الصرف") + recordNumber);
                    Close();
                }
            }
            else Functions.MsgBox("لاتوجد فروق صرف حاليا");
        }
    }
}
