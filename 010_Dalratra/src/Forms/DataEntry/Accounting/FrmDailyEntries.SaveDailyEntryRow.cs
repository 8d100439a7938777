/*
 * Saves one grid row of the daily-entry form to the database. It first fills missing cells from
 * form-level defaults and derives values, then validates the row. Next it either inserts a new
 * record or updates the existing one, depending on whether the row already carries a key. Finally
 * it rewrites the row's detail records through two InsertValues calls. The private helpers below
 * read cells and turn them into quoted, apostrophe-escaped text fragments. Those fragments are
 * joined with fixed table strings into the statements.
 */
using Elegant.Ui;
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using System.Drawing.Drawing2D;
using Microsoft.Win32;
using Word = Microsoft.Office.Interop.Word;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class FrmDailyEntries : InheritsDalratra.DataForm
    {
        /// <summary>
        /// Runs in order: defaults, derived amounts, validation, header insert or update, then the
        /// detail rewrite. Any failure reported to the grid stops the method before later steps
        /// run.
        /// </summary>
        private void SaveDailyEntryRow(int row)
        {
            // Set first, so the grid does not carry out its own save of the current row while this
            // method handles it.
            EntriesGrid.CancelSaveCurrentRow = true;
            // An empty text cell in the 11784 column takes CurrencySearch.Value, so the rate
            // lookup below has something to work with.
            if (Functions.NoText(CellValue(row, StringTable.StringTable.GetString2(11784))))
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(EntriesGrid, GridAccess.CellsKey), row, StringTable.StringTable.GetString2(11784), PropertyHolder.Item),
                    CurrencySearch.Value, CellWriter.Value);
            // The rate cell is filled only when it holds no number, so a rate the user typed is
            // never overwritten.
            if (Functions.NoNumber(CellValue(row, StringTable.StringTable.GetString2(31012))))
            {
                // Upper-cased so the match against the upper-cased CurrencySearch value ignores
                // letter case.
                string Currency = TextConverter.ToUpperText(Functions.CString(CellValue(row, StringTable.StringTable.GetString2(11784))), TextConverter.ToUpper);
                // When Currency equals the form's search value, the form's RateNumber is used.
                // Otherwise DatabaseValues.CurrencyRate supplies it. For example, "usd" typed
                // against a search value "USD" matches and takes RateNumber.Value.
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(EntriesGrid, GridAccess.CellsKey), row, StringTable.StringTable.GetString2(31012), PropertyHolder.Item),
                   StringMatcher.MatchesText(Currency, TextConverter.ToUpperText(CurrencySearch.Value, TextConverter.ToUpper), StringMatcher.EqualsOperation) ? RateNumber.Value : DatabaseValues.CurrencyRate(Currency)
                    , CellWriter.Value);
            }
            // Fills the 12478 cell from the 12492 cell times the rate, only when 12492 is positive
            // and 12478 is still empty. Example: 100 × 3.75 gives 375.
            if (Functions.CNumber(CellValue(row, StringTable.StringTable.GetString2(12492))) > 0
                && Functions.NoNumber(CellValue(row, StringTable.StringTable.GetString2(12478))))
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(EntriesGrid, GridAccess.CellsKey), row, StringTable.StringTable.GetString2(12478), PropertyHolder.Item),
                            Functions.CNumber(CellValue(row, StringTable.StringTable.GetString2(12492)))
                            * Functions.CNumber(CellValue(row, StringTable.StringTable.GetString2(31012))), CellWriter.Value);
            // Same derivation for the second pair: 12514 becomes 12530 × rate when 12530 is
            // positive and 12514 is empty.
            if (Functions.CNumber(CellValue(row, StringTable.StringTable.GetString2(12530))) > 0
                && Functions.NoNumber(CellValue(row, StringTable.StringTable.GetString2(12514))))
                CellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(EntriesGrid, GridAccess.CellsKey), row, StringTable.StringTable.GetString2(12514), PropertyHolder.Item),
                            Functions.CNumber(CellValue(row, StringTable.StringTable.GetString2(12530)))
                            * Functions.CNumber(CellValue(row, StringTable.StringTable.GetString2(31012))), CellWriter.Value);

            // Runs after the defaults above, so a text cell filled from CurrencySearch passes
            // here. The row is rejected if any required text is empty, the form date has no
            // number, or any of the three numeric cells is zero or negative.
            if (Functions.NoText(CellValue(row, StringTable.StringTable.GetString2(11784)))
                || Functions.NoNumber(eDate.DateValue)
                || EntriesGrid.GetNumber(row, StringTable.StringTable.GetString2(659752)) <= 0
                || EntriesGrid.GetNumber(row, StringTable.StringTable.GetString2(1078186)) <= 0
                || EntriesGrid.GetNumber(row, StringTable.StringTable.GetString2(31012)) <= 0
                || Functions.NoText(CellValue(row, StringTable.StringTable.GetString2(169074)))
                || Functions.NoText(EntryDescription.Value))
            {
                // Level 2 is the one the catch blocks also use. Returning here leaves the database
                // untouched.
                EntriesGrid.ShowError(Translator.Term(StringTable.StringTable.GetString2(937316)), row, 2);
                return;
            }
            // An unchanged form is reported at level 1 and nothing is written.
            if (!Changed)
            {
                EntriesGrid.ShowError(Translator.Term(StringTable.StringTable.GetString2(1078230)), row, 1);
                return;
            }
            double date;
            // An empty row key selects the insert path. A non-empty key selects the update path,
            // which uses that key in its statement.
            if (Functions.NoText(TextConverter.ToUpperText(StateHolder72.GetRow(InstanceHolder59.GetRows(EntriesGrid, InstanceHolder59.Rows), row, StateHolder72.Item), TextConverter.RowKeyReader)))
            {
                try
                {
                    date = eDate.DateValue;
                    // Alternates fixed table strings with values. Date, text, three optional
                    // quoted cells, rate and description are joined in that order into one value
                    // list.
                    string[] fields = new string[]
                    {
                        StringTable.StringTable.GetString2(1078418),
                        SessionToken.Format(ref date, SessionToken.ToStringCall),
                        StringTable.StringTable.GetString2(5020),
                        SqlText(CellValue(row, StringTable.StringTable.GetString2(11784))),
                        StringTable.StringTable.GetString2(4984),
                        QuotedCell(IsSpOptionEnabled(1, SpOptionType.Neither) || IsSpOptionEnabled(1, SpOptionType.All), row, StringTable.StringTable.GetString2(30210)),
                        StringTable.StringTable.GetString2(5004),
                        QuotedCell(IsSpOptionEnabled(2, SpOptionType.Neither) || IsSpOptionEnabled(2, SpOptionType.All), row, StringTable.StringTable.GetString2(36596)),
                        StringTable.StringTable.GetString2(5004),
                        QuotedCell(IsSpOptionEnabled(3, SpOptionType.Neither) || IsSpOptionEnabled(3, SpOptionType.All), row, StringTable.StringTable.GetString2(36484)),
                        StringTable.StringTable.GetString2(5004),
                        Functions.CString(EntriesGrid.GetNumber(row, StringTable.StringTable.GetString2(31012))),
                        StringTable.StringTable.GetString2(5004),
                        DescriptionCell(row, StringTable.StringTable.GetString2(1378))
                    };
                    // Only when InsertValues reports more than zero does the method read back the
                    // stored record.
                    if (Functions.InsertValues(11, StringTable.StringTable.GetString2(1078270), PrinterSetup.Join(fields, PrinterSetup.Concat), false) > 0)
                    {
                        // A single Read is done. If it returns no row, the grid row keeps its
                        // empty key.
                        TBReader reader = Functions.GetTBReader(StringTable.StringTable.GetString2(1078448), DataAccessingType.Reader);
                        if (reader.Read())
                        {
                            // The key read from the 6330 field is stored on the grid row, so a
                            // later save of this row takes the update path.
                            CommandHolder.SetKey(StateHolder72.GetRow(InstanceHolder59.GetRows(EntriesGrid, InstanceHolder59.Rows), row, StateHolder72.Item),
                                reader.GetString(StringTable.StringTable.GetString2(6330)), CommandHolder.Key);
                            // Copies the 284362 value from the read-back record into the
                            // same-named grid column.
                            EntriesGrid[StringTable.StringTable.GetString2(284362), row] = reader[StringTable.StringTable.GetString2(284362)];
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The error is shown on the row and the method returns, so the detail block
                    // below is skipped for this save.
                    EntriesGrid.ShowError(ex.Message, row, 2);
                    return;
                }
            }
            else
            {
                try
                {
                    date = eDate.DateValue;
                    // Mirrors the insert fields but places them between update fragments. The
                    // description uses prefix 4964, and the trailing pair quotes the escaped row
                    // key.
                    string[] fields = new string[]
                    {
                        StringTable.StringTable.GetString2(1078606),
                        SessionToken.Format(ref date, SessionToken.ToStringCall),
                        StringTable.StringTable.GetString2(1078668),
                        SqlText(CellValue(row, StringTable.StringTable.GetString2(11784))),
                        StringTable.StringTable.GetString2(1078708),
                        QuotedCell(IsSpOptionEnabled(1, SpOptionType.Neither) || IsSpOptionEnabled(1, SpOptionType.All), row, StringTable.StringTable.GetString2(30210)),
                        StringTable.StringTable.GetString2(1078742),
                        QuotedCell(IsSpOptionEnabled(2, SpOptionType.Neither) || IsSpOptionEnabled(2, SpOptionType.All), row, StringTable.StringTable.GetString2(36596)),
                        StringTable.StringTable.GetString2(1078768),
                        QuotedCell(IsSpOptionEnabled(3, SpOptionType.Neither) || IsSpOptionEnabled(3, SpOptionType.All), row, StringTable.StringTable.GetString2(36484)),
                        StringTable.StringTable.GetString2(1078792),
                        Functions.CString(EntriesGrid.GetNumber(row, StringTable.StringTable.GetString2(31012))),
                        StringTable.StringTable.GetString2(1078812),
                        DescriptionCell(row, StringTable.StringTable.GetString2(4964)),
                        StringTable.StringTable.GetString2(150032),
                        SqlText(TextConverter.ToUpperText(StateHolder72.GetRow(InstanceHolder59.GetRows(EntriesGrid, InstanceHolder59.Rows), row, StateHolder72.Item), TextConverter.RowKeyReader)),
                        StringTable.StringTable.GetString2(1378)
                    };
                    // After the statement runs, an event record is added with codes 1 and 11.
                    Functions.ExcuteThis(PrinterSetup.Join(fields, PrinterSetup.Concat));
                    DatabaseVoids.AddEventToData(1, 11, StringTable.StringTable.GetString2(235102));
                }
                catch (Exception ex)
                {
                    EntriesGrid.ShowError(ex.Message, row, 2);
                    return;
                }
            }
            // Read again after the branch, so the key the insert path may have set on the row is
            // used for the details.
            string EntryKey = Functions.CString(TextConverter.ToUpperText(StateHolder72.GetRow(InstanceHolder59.GetRows(EntriesGrid, InstanceHolder59.Rows), row, StateHolder72.Item), TextConverter.RowKeyReader));
            // The detail rewrite runs only when this comparison on EntryKey yields more than 5. It
            // is outside any try block, so exceptions here reach the caller.
            if (ProductCategories.Compare(EntryKey, ProductCategories.Length) > 5)
            {
                // Runs a statement built from the escaped key before the two detail inserts.
                Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1078834), SqlText(EntryKey), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
                // Two detail inserts follow, one with Option1 and one with Option2. Each uses
                // EntryValues, so the option decides which optional cells are quoted.
                Functions.InsertValues(12, StringTable.StringTable.GetString2(1078910),
                    IotaThreeStateHolder.JoinValues(EntryValues(row, EntryKey, SpOptionType.Option1), IotaThreeStateHolder.Concat), true);
                Functions.InsertValues(12, StringTable.StringTable.GetString2(1079268),
                    IotaThreeStateHolder.JoinValues(EntryValues(row, EntryKey, SpOptionType.Option2), IotaThreeStateHolder.Concat), true);
                // An empty message at level 0 is shown once the detail writes finish.
                EntriesGrid.ShowError("", row, 0);
            }
        }

        /// <summary>
        /// Builds one detail value list as an object array. Separators alternate with the key,
        /// description, text cell, the four amount cells, the 169074 text, eight optional cells and
        /// the row description.
        /// </summary>
        private object[] EntryValues(int row, string entryKey, SpOptionType option)
        {
            // Option 4 gates five cells together. Either all five are quoted or all five get the
            // 4992 string.
            return new object[]
            {
                StringTable.StringTable.GetString2(1378),
                SqlText(entryKey),
                StringTable.StringTable.GetString2(3056),
                SqlText(EntryDescription.Value),
                StringTable.StringTable.GetString2(3056),
                SqlText(CellValue(row, StringTable.StringTable.GetString2(11784))),
                StringTable.StringTable.GetString2(4984),
                EntriesGrid.GetNumber(row, StringTable.StringTable.GetString2(12478)),
                StringTable.StringTable.GetString2(5004),
                EntriesGrid.GetNumber(row, StringTable.StringTable.GetString2(12514)),
                StringTable.StringTable.GetString2(5004),
                EntriesGrid.GetNumber(row, StringTable.StringTable.GetString2(12492)),
                StringTable.StringTable.GetString2(5004),
                EntriesGrid.GetNumber(row, StringTable.StringTable.GetString2(12530)),
                StringTable.StringTable.GetString2(5020),
                SqlText(CellValue(row, StringTable.StringTable.GetString2(169074))),
                StringTable.StringTable.GetString2(4984),
                QuotedCell(IsSpOptionEnabled(1, option), row, StringTable.StringTable.GetString2(30210)),
                StringTable.StringTable.GetString2(5004),
                QuotedCell(IsSpOptionEnabled(2, option), row, StringTable.StringTable.GetString2(36596)),
                StringTable.StringTable.GetString2(5004),
                QuotedCell(IsSpOptionEnabled(3, option), row, StringTable.StringTable.GetString2(36484)),
                StringTable.StringTable.GetString2(5004),
                QuotedCell(IsSpOptionEnabled(4, option), row, StringTable.StringTable.GetString2(11760)),
                StringTable.StringTable.GetString2(5004),
                QuotedCell(IsSpOptionEnabled(4, option), row, StringTable.StringTable.GetString2(30010)),
                StringTable.StringTable.GetString2(5004),
                QuotedCell(IsSpOptionEnabled(4, option), row, StringTable.StringTable.GetString2(30060)),
                StringTable.StringTable.GetString2(5004),
                QuotedCell(IsSpOptionEnabled(4, option), row, StringTable.StringTable.GetString2(30110)),
                StringTable.StringTable.GetString2(5004),
                QuotedCell(IsSpOptionEnabled(4, option), row, StringTable.StringTable.GetString2(30160)),
                StringTable.StringTable.GetString2(5004),
                DescriptionCell(row, StringTable.StringTable.GetString2(4964))
            };
        }

        /// <summary>
        /// Reads the current value of the cell at this row and column key. Every other helper reads
        /// cells through this path.
        /// </summary>
        private object CellValue(int row, string key)
        {
            return SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(EntriesGrid, GridAccess.CellsKey), row, key, PropertyHolder.Item), SlotHolderA.Value);
        }

        /// <summary>
        /// Returns the 4992 string unless the cell is enabled and has text. Only then is its
        /// escaped text wrapped between two 1378 strings.
        /// </summary>
        private string QuotedCell(bool enabled, int row, string key)
        {
            // Example: enabled with cell text O'Neil produces O''Neil between two 1378 strings.
            // Disabled or empty produces 4992 in both cases.
            return !(enabled && !Functions.NoText(CellValue(row, key)))
                ? StringTable.StringTable.GetString2(4992)
                : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1378), SqlText(CellValue(row, key)), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat);
        }

        /// <summary>
        /// The caller chooses the prefix. The insert path passes 1378, while the update path and
        /// EntryValues pass 4964. Only the closing 1378 is fixed.
        /// </summary>
        private string DescriptionCell(int row, string prefix)
        {
            // Reads the 13206 cell twice, once for the emptiness check and once for the text. An
            // empty cell yields the 4992 string.
            return Functions.NoText(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(EntriesGrid, GridAccess.CellsKey), row, StringTable.StringTable.GetString2(13206), PropertyHolder.Item), SlotHolderA.Value))
                ? StringTable.StringTable.GetString2(4992)
                : InstanceHolder26.Concatenate(prefix, SqlText(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(EntriesGrid, GridAccess.CellsKey), row, StringTable.StringTable.GetString2(13206), PropertyHolder.Item), SlotHolderA.Value)),
                    StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat);
        }

        /// <summary>
        /// Converts the value with Functions.CString and doubles each apostrophe, so the text can
        /// sit inside a single-quoted literal.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = Functions.CString(value);
            // A null result from CString is passed through unchanged. Example: it's becomes it''s.
            return text == null ? text : text.Replace("'", "''");
        }
    }
}
