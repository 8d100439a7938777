/*
 * Turns an integer error code into a message and shows it through ProgramMessages.ShowError.
 * ReportError, a member of DatabaseFactory, maps each code to one or more StringTable entries. A
 * few codes splice in DatabaseName, the server-version text txt, the result of a ColumnExists
 * check, or a list built from the open database's field settings. The text collected in txt2 must
 * pass a length comparison against ProductCategories.Length before anything is shown, and only
 * then gets a prefix with the formatted code. Cases 116 and 129 fill static dictionaries on
 * CodeLookup the first time they run, and later calls reuse them.
 */
using System.Collections.Generic;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Takes a code c and shows at most one error message for it; nothing is returned. Apart
        /// from the ShowError call, its only lasting effect is filling CodeLookup.PriceFieldIndexes
        /// or CodeLookup.CostFieldIndexes the first time case 116 or 129 runs with an open database
        /// and a non-null key. Listed codes run from -1 to 272.
        /// </summary>
        private void ReportError(int c)
        {
            // txt depends only on ServerVersion: a version of 8 or lower takes entry 1355210, a
            // version of 9 or higher takes entry 12078. It is computed on every call, but case 202
            // is the only branch that reads it.
            string txt = ServerVersion < 9 ? StringTable.StringTable.GetString2(1355210) : StringTable.StringTable.GetString2(12078);
            // txt2 collects the message for the chosen code. Because it starts as an empty string,
            // a code without a matching case, and case 267, which assigns nothing, reach the final
            // comparison with empty text rather than null.
            string txt2 = "";
            // Only cases 41, 44 and 88 fill parts. Each builds a fresh array in which fixed
            // entries alternate with DatabaseName and hands it to PrinterSetup.Join.
            string[] parts;
            // Most cases assign one fixed StringTable entry and break. The exceptions splice in
            // DatabaseName (41, 44, 48, 59, 65, 81, 88, 105, 106, 107, 161), splice in txt (202),
            // consult ColumnExists (159), or loop over field lists (116, 129).
            switch (c)
            {
                // -1 is the only negative code listed. The prefix step after the switch runs only
                // for c >= 0, so this message is shown without the formatted code in front of it.
                case -1: txt2 = StringTable.StringTable.GetString2(1664846); break;
                // Code 0 counts as non-negative, so unlike -1 it does receive the numeric prefix
                // before it is shown.
                case 0: txt2 = StringTable.StringTable.GetString2(1664994); break;
                case 1: txt2 = StringTable.StringTable.GetString2(1665632); break;
                case 2: txt2 = StringTable.StringTable.GetString2(1667404); break;
                case 3: txt2 = StringTable.StringTable.GetString2(1667838); break;
                case 4: txt2 = StringTable.StringTable.GetString2(1668966); break;
                case 5: txt2 = StringTable.StringTable.GetString2(1669076); break;
                case 6: txt2 = StringTable.StringTable.GetString2(1669186); break;
                case 7: txt2 = StringTable.StringTable.GetString2(1673038); break;
                case 8: txt2 = StringTable.StringTable.GetString2(1684876); break;
                case 9: txt2 = StringTable.StringTable.GetString2(1685872); break;
                case 10: txt2 = StringTable.StringTable.GetString2(1686798); break;
                case 11: txt2 = StringTable.StringTable.GetString2(1688028); break;
                case 12: txt2 = StringTable.StringTable.GetString2(1688864); break;
                case 13: txt2 = StringTable.StringTable.GetString2(1694152); break;
                case 14: txt2 = StringTable.StringTable.GetString2(1696506); break;
                case 15: txt2 = StringTable.StringTable.GetString2(1696610); break;
                case 16: txt2 = StringTable.StringTable.GetString2(1697864); break;
                case 17: txt2 = StringTable.StringTable.GetString2(1710338); break;
                case 18: txt2 = StringTable.StringTable.GetString2(1712156); break;
                case 19: txt2 = StringTable.StringTable.GetString2(1723150); break;
                case 20: txt2 = StringTable.StringTable.GetString2(1727298); break;
                case 21: txt2 = StringTable.StringTable.GetString2(1731194); break;
                case 22: txt2 = StringTable.StringTable.GetString2(1731526); break;
                case 23: txt2 = StringTable.StringTable.GetString2(1731802); break;
                case 24: txt2 = StringTable.StringTable.GetString2(1732460); break;
                // No case exists for 25. A call with c = 25 matches nothing, keeps txt2 empty and
                // goes on to the final comparison, the same as any code above 272.
                case 26: txt2 = StringTable.StringTable.GetString2(1735152); break;
                case 27: txt2 = StringTable.StringTable.GetString2(1736232); break;
                case 28: txt2 = StringTable.StringTable.GetString2(1737298); break;
                case 29: txt2 = StringTable.StringTable.GetString2(1738166); break;
                case 30: txt2 = StringTable.StringTable.GetString2(1739024); break;
                case 31: txt2 = StringTable.StringTable.GetString2(1739602); break;
                case 32: txt2 = StringTable.StringTable.GetString2(1739682); break;
                case 33: txt2 = StringTable.StringTable.GetString2(1739858); break;
                case 34: txt2 = StringTable.StringTable.GetString2(1739938); break;
                case 35: txt2 = StringTable.StringTable.GetString2(1746852); break;
                case 36: txt2 = StringTable.StringTable.GetString2(1747034); break;
                case 37: txt2 = StringTable.StringTable.GetString2(1748720); break;
                case 38: txt2 = StringTable.StringTable.GetString2(1749934); break;
                case 39: txt2 = StringTable.StringTable.GetString2(1750060); break;
                case 40: txt2 = StringTable.StringTable.GetString2(1750948); break;
                case 41:
                    // The array has 15 elements. Fixed entries sit at the even indexes 0 to 14 and
                    // DatabaseName at each odd index 1 to 13, so the database name appears seven
                    // times. PrinterSetup.Join receives the pieces in exactly this order.
                    parts = new string[]
                    {
                        StringTable.StringTable.GetString2(1751112), DatabaseName,
                        StringTable.StringTable.GetString2(1754368), DatabaseName,
                        StringTable.StringTable.GetString2(1754398), DatabaseName,
                        StringTable.StringTable.GetString2(1754560), DatabaseName,
                        StringTable.StringTable.GetString2(1754586), DatabaseName,
                        StringTable.StringTable.GetString2(1754646), DatabaseName,
                        StringTable.StringTable.GetString2(1754808), DatabaseName,
                        StringTable.StringTable.GetString2(1754994)
                    };
                    // The value returned by PrinterSetup.Join, called with the array and
                    // PrinterSetup.Concat, replaces txt2 outright. Cases 44 and 88 use the same
                    // call shape.
                    txt2 = PrinterSetup.Join(parts, PrinterSetup.Concat);
                    break;
                case 42: txt2 = StringTable.StringTable.GetString2(1759602); break;
                case 43: txt2 = StringTable.StringTable.GetString2(1761388); break;
                case 44:
                    // Five elements this time: fixed entries at indexes 0, 2 and 4 and
                    // DatabaseName at 1 and 3, so the name appears twice.
                    parts = new string[]
                    {
                        StringTable.StringTable.GetString2(1762202), DatabaseName,
                        StringTable.StringTable.GetString2(1762336), DatabaseName,
                        StringTable.StringTable.GetString2(1762436)
                    };
                    txt2 = PrinterSetup.Join(parts, PrinterSetup.Concat);
                    break;
                case 45: txt2 = StringTable.StringTable.GetString2(1763250); break;
                case 46: txt2 = StringTable.StringTable.GetString2(1763794); break;
                case 47: txt2 = StringTable.StringTable.GetString2(1764638); break;
                // InstanceHolder26.Concatenate receives three texts plus InstanceHolder26.Concat.
                // Here DatabaseName is the middle text between two fixed entries. Cases 59, 65,
                // 81, 105, 106, 107 and 161 follow the same pattern, each with its own pair of
                // entries.
                case 48: txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1764744), DatabaseName, StringTable.StringTable.GetString2(1764970), InstanceHolder26.Concat); break;
                case 49: txt2 = StringTable.StringTable.GetString2(1765374); break;
                case 50: txt2 = StringTable.StringTable.GetString2(1769492); break;
                case 51: txt2 = StringTable.StringTable.GetString2(1770604); break;
                case 52: txt2 = StringTable.StringTable.GetString2(1773346); break;
                case 53: txt2 = StringTable.StringTable.GetString2(1773452); break;
                case 54: txt2 = StringTable.StringTable.GetString2(1773674); break;
                case 55: txt2 = StringTable.StringTable.GetString2(1775188); break;
                case 56: txt2 = StringTable.StringTable.GetString2(1775724); break;
                case 57: txt2 = StringTable.StringTable.GetString2(1777584); break;
                case 58: txt2 = StringTable.StringTable.GetString2(1777980); break;
                case 59: txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1779504), DatabaseName, StringTable.StringTable.GetString2(1779944), InstanceHolder26.Concat); break;
                case 60: txt2 = StringTable.StringTable.GetString2(1784072); break;
                case 61: txt2 = StringTable.StringTable.GetString2(1784274); break;
                case 62: txt2 = StringTable.StringTable.GetString2(1784592); break;
                case 63: txt2 = StringTable.StringTable.GetString2(1784724); break;
                case 64: txt2 = StringTable.StringTable.GetString2(1784986); break;
                case 65: txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1785092), DatabaseName, StringTable.StringTable.GetString2(1785124), InstanceHolder26.Concat); break;
                case 66: txt2 = StringTable.StringTable.GetString2(1785146); break;
                case 67: txt2 = StringTable.StringTable.GetString2(1785742); break;
                // Code 68 reads entry 1764638, the same entry as code 47, so the two codes produce
                // the same text. After the prefix step the messages differ only in the formatted
                // number, 47 versus 68.
                case 68: txt2 = StringTable.StringTable.GetString2(1764638); break;
                case 69: txt2 = StringTable.StringTable.GetString2(1785850); break;
                case 70: txt2 = StringTable.StringTable.GetString2(1786004); break;
                case 71: txt2 = StringTable.StringTable.GetString2(1786158); break;
                case 72: txt2 = StringTable.StringTable.GetString2(1786312); break;
                case 73: txt2 = StringTable.StringTable.GetString2(1786466); break;
                case 74: txt2 = StringTable.StringTable.GetString2(1786620); break;
                case 75: txt2 = StringTable.StringTable.GetString2(1786774); break;
                case 76: txt2 = StringTable.StringTable.GetString2(1786928); break;
                case 77: txt2 = StringTable.StringTable.GetString2(1787082); break;
                case 78: txt2 = StringTable.StringTable.GetString2(1787236); break;
                case 79: txt2 = StringTable.StringTable.GetString2(1787390); break;
                case 80: txt2 = StringTable.StringTable.GetString2(1791328); break;
                case 81: txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1792544), DatabaseName, StringTable.StringTable.GetString2(1792948), InstanceHolder26.Concat); break;
                case 82: txt2 = StringTable.StringTable.GetString2(1793374); break;
                case 83: txt2 = StringTable.StringTable.GetString2(1794830); break;
                case 84: txt2 = StringTable.StringTable.GetString2(1795022); break;
                case 85: txt2 = StringTable.StringTable.GetString2(1796472); break;
                case 86: txt2 = StringTable.StringTable.GetString2(1800322); break;
                case 87: txt2 = StringTable.StringTable.GetString2(1803688); break;
                case 88:
                    // Seven elements: fixed entries at indexes 0, 2, 4 and 6 and DatabaseName at
                    // 1, 3 and 5, so the name appears three times.
                    parts = new string[]
                    {
                        StringTable.StringTable.GetString2(312150), DatabaseName,
                        StringTable.StringTable.GetString2(1810178), DatabaseName,
                        StringTable.StringTable.GetString2(1810246), DatabaseName,
                        StringTable.StringTable.GetString2(1810314)
                    };
                    txt2 = PrinterSetup.Join(parts, PrinterSetup.Concat);
                    break;
                case 89: txt2 = StringTable.StringTable.GetString2(1810406); break;
                case 90: txt2 = StringTable.StringTable.GetString2(1811156); break;
                case 91: txt2 = StringTable.StringTable.GetString2(1812156); break;
                case 92: txt2 = StringTable.StringTable.GetString2(1813160); break;
                case 93: txt2 = StringTable.StringTable.GetString2(1813232); break;
                case 94: txt2 = StringTable.StringTable.GetString2(1813708); break;
                case 95: txt2 = StringTable.StringTable.GetString2(1814600); break;
                case 96: txt2 = StringTable.StringTable.GetString2(1815080); break;
                case 97: txt2 = StringTable.StringTable.GetString2(1824322); break;
                case 98: txt2 = StringTable.StringTable.GetString2(1825366); break;
                case 99: txt2 = StringTable.StringTable.GetString2(1826460); break;
                case 100: txt2 = StringTable.StringTable.GetString2(1837682); break;
                case 101: txt2 = StringTable.StringTable.GetString2(1841814); break;
                case 102: txt2 = StringTable.StringTable.GetString2(1845718); break;
                case 103: txt2 = StringTable.StringTable.GetString2(1846242); break;
                case 104: txt2 = StringTable.StringTable.GetString2(1847124); break;
                case 105: txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1847202), DatabaseName, StringTable.StringTable.GetString2(1848988), InstanceHolder26.Concat); break;
                case 106: txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1850678), DatabaseName, StringTable.StringTable.GetString2(1850986), InstanceHolder26.Concat); break;
                case 107: txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(637010), DatabaseName, StringTable.StringTable.GetString2(1851288), InstanceHolder26.Concat); break;
                case 108: txt2 = StringTable.StringTable.GetString2(1852176); break;
                case 109: txt2 = StringTable.StringTable.GetString2(1852512); break;
                case 110: txt2 = StringTable.StringTable.GetString2(1852676); break;
                case 111: txt2 = StringTable.StringTable.GetString2(1853224); break;
                case 112: txt2 = StringTable.StringTable.GetString2(1853304); break;
                case 113: txt2 = StringTable.StringTable.GetString2(1853384); break;
                case 114: txt2 = StringTable.StringTable.GetString2(1853492); break;
                case 115: txt2 = StringTable.StringTable.GetString2(1853898); break;
                case 116:
                    // Case 116 walks the price field names of the open database and matches each
                    // against the nine-entry index table. txt2 is reset first so that MergeText
                    // starts from empty text.
                    txt2 = "";
                    // The field list is read only while DatabaseProperties.DatabaseClosed is
                    // false. With a closed database the loop is skipped entirely.
                    if (!DatabaseProperties.DatabaseClosed)
                    {
                        // PriceDetailedFields yields plain strings. DetailCostFields in case 129
                        // instead carries a flag with each name, so here each recognised name maps
                        // to a single entry.
                        foreach (string text3 in DatabaseProperties.PriceDetailedFields)
                        {
                            // The lookup key is the field name passed through TextCase.ToUpperText
                            // with TextCase.Slot10. A null result skips the field without touching
                            // txt2 or the dictionary.
                            string key = TextCase.ToUpperText(text3, TextCase.Slot10);
                            int num;
                            if (key != null)
                            {
                                // CodeLookup.PriceFieldIndexes is built on first use and then
                                // kept. Only the first call that gets here with an open database
                                // and a non-null key builds it. The nine keys map to 0 through 8,
                                // and the capacity of 9 matches the nine Add calls. Dictionary.Add
                                // throws ArgumentException on a repeated key, so the nine
                                // StringTable entries must stay distinct.
                                if (CodeLookup.PriceFieldIndexes == null)
                                {
                                    Dictionary<string, int> dictionary = new Dictionary<string, int>(9);
                                    dictionary.Add(StringTable.StringTable.GetString2(394920), 0);
                                    dictionary.Add(StringTable.StringTable.GetString2(394970), 1);
                                    dictionary.Add(StringTable.StringTable.GetString2(395014), 2);
                                    dictionary.Add(StringTable.StringTable.GetString2(395056), 3);
                                    dictionary.Add(StringTable.StringTable.GetString2(395096), 4);
                                    dictionary.Add(StringTable.StringTable.GetString2(395146), 5);
                                    dictionary.Add(StringTable.StringTable.GetString2(395196), 6);
                                    dictionary.Add(StringTable.StringTable.GetString2(395246), 7);
                                    dictionary.Add(StringTable.StringTable.GetString2(395296), 8);
                                    CodeLookup.PriceFieldIndexes = dictionary;
                                }
                                // TryGetValue uses the dictionary's default case-sensitive
                                // comparer. A field matches only if the text from ToUpperText
                                // equals one of the nine entries exactly. Any other name leaves
                                // num unused and the loop moves to the next field.
                                if (CodeLookup.PriceFieldIndexes.TryGetValue(key, out num))
                                {
                                    // Each index from 0 to 8 passes its own fixed entry to
                                    // UploadLimiter.MergeText, with txt2 as the running text. The
                                    // continue leaves both the switch and the current iteration,
                                    // so each field contributes at most once.
                                    switch (num)
                                    {
                                        case 0:
                                            txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1854614), UploadLimiter.Concat);
                                            continue;
                                        case 1:
                                            txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1854706), UploadLimiter.Concat);
                                            continue;
                                        case 2:
                                            txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1854740), UploadLimiter.Concat);
                                            continue;
                                        case 3:
                                            txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1854772), UploadLimiter.Concat);
                                            continue;
                                        case 4:
                                            txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1854858), UploadLimiter.Concat);
                                            continue;
                                        case 5:
                                            txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1854898), UploadLimiter.Concat);
                                            continue;
                                        case 6:
                                            txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1854938), UploadLimiter.Concat);
                                            continue;
                                        case 7:
                                            txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1854978), UploadLimiter.Concat);
                                            continue;
                                        case 8:
                                            txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1855018), UploadLimiter.Concat);
                                            continue;
                                    }
                                }
                            }
                        }
                    }
                    txt2 = StringTable.StringTable.GetString2(1855058);
                    break;
                case 117: txt2 = StringTable.StringTable.GetString2(1856456); break;
                case 118: txt2 = StringTable.StringTable.GetString2(1864976); break;
                case 119: txt2 = StringTable.StringTable.GetString2(1872948); break;
                case 120: txt2 = StringTable.StringTable.GetString2(1873024); break;
                case 121: txt2 = StringTable.StringTable.GetString2(1873100); break;
                case 122: txt2 = StringTable.StringTable.GetString2(1873176); break;
                case 123: txt2 = StringTable.StringTable.GetString2(1873252); break;
                case 124: txt2 = StringTable.StringTable.GetString2(1873380); break;
                case 125: txt2 = StringTable.StringTable.GetString2(1873508); break;
                case 126: txt2 = StringTable.StringTable.GetString2(1873584); break;
                case 127: txt2 = StringTable.StringTable.GetString2(1873660); break;
                case 128: txt2 = StringTable.StringTable.GetString2(1873738); break;
                case 129:
                    // Case 129 builds a list from the cost fields of the open database and then
                    // wraps it between two fixed entries after the loop. txt2 is emptied first
                    // because each MergeText call works on its previous value.
                    txt2 = "";
                    // As in case 116, a closed database skips the loop. txt2 then stays empty and
                    // still goes through the wrapping step.
                    if (!DatabaseProperties.DatabaseClosed)
                    {
                        // Each DetailCostFields item pairs a field name (StringValue) with a flag
                        // (BoolValue). The name chooses one of nine slots, and the flag chooses
                        // which of that slot's two entries is merged, giving eighteen possible
                        // pieces.
                        foreach (StringAndBool stringAndBool2 in DatabaseProperties.DetailCostFields)
                        {
                            // The key rule is the same as in case 116: ToUpperText with Slot10,
                            // and a null key skips the item.
                            string key2 = TextCase.ToUpperText(stringAndBool2.StringValue, TextCase.Slot10);
                            int num;
                            if (key2 != null)
                            {
                                // CodeLookup.CostFieldIndexes is a cache separate from
                                // PriceFieldIndexes, but it is built from the same nine
                                // StringTable entries with the same indexes 0 to 8. A given name
                                // therefore maps to the same slot in both cases. It is filled once
                                // and reused by later calls.
                                if (CodeLookup.CostFieldIndexes == null)
                                {
                                    Dictionary<string, int> dictionary2 = new Dictionary<string, int>(9);
                                    dictionary2.Add(StringTable.StringTable.GetString2(394920), 0);
                                    dictionary2.Add(StringTable.StringTable.GetString2(394970), 1);
                                    dictionary2.Add(StringTable.StringTable.GetString2(395014), 2);
                                    dictionary2.Add(StringTable.StringTable.GetString2(395056), 3);
                                    dictionary2.Add(StringTable.StringTable.GetString2(395096), 4);
                                    dictionary2.Add(StringTable.StringTable.GetString2(395146), 5);
                                    dictionary2.Add(StringTable.StringTable.GetString2(395196), 6);
                                    dictionary2.Add(StringTable.StringTable.GetString2(395246), 7);
                                    dictionary2.Add(StringTable.StringTable.GetString2(395296), 8);
                                    CodeLookup.CostFieldIndexes = dictionary2;
                                }
                                // Names missing from the table are skipped. A field list with no
                                // known names leaves txt2 empty for the wrapping step.
                                if (CodeLookup.CostFieldIndexes.TryGetValue(key2, out num))
                                {
                                    switch (num)
                                    {
                                        case 0:
                                            {
                                                // Worked example: take two items, one whose name
                                                // maps to slot 2 with BoolValue true and a later one
                                                // mapping to slot 5 with BoolValue false. MergeText
                                                // is called first with entry 1877388 and then with
                                                // entry 1877682. The calls follow the order of
                                                // DetailCostFields, not the slot order.
                                                if (stringAndBool2.BoolValue)
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877234), UploadLimiter.Concat);
                                                else
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(308388), UploadLimiter.Concat);
                                                // The continue ends this item's iteration at once,
                                                // so each cost field adds at most one entry.
                                                continue;
                                            }
                                        case 1:
                                            {
                                                if (stringAndBool2.BoolValue)
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877334), UploadLimiter.Concat);
                                                else
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877358), UploadLimiter.Concat);
                                                continue;
                                            }
                                        case 2:
                                            {
                                                if (stringAndBool2.BoolValue)
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877388), UploadLimiter.Concat);
                                                else
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877410), UploadLimiter.Concat);
                                                continue;
                                            }
                                        case 3:
                                            {
                                                if (stringAndBool2.BoolValue)
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877444), UploadLimiter.Concat);
                                                else
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877538), UploadLimiter.Concat);
                                                continue;
                                            }
                                        case 4:
                                            {
                                                if (stringAndBool2.BoolValue)
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877580), UploadLimiter.Concat);
                                                else
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877610), UploadLimiter.Concat);
                                                continue;
                                            }
                                        case 5:
                                            {
                                                if (stringAndBool2.BoolValue)
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877652), UploadLimiter.Concat);
                                                else
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877682), UploadLimiter.Concat);
                                                continue;
                                            }
                                        case 6:
                                            {
                                                if (stringAndBool2.BoolValue)
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877724), UploadLimiter.Concat);
                                                else
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877754), UploadLimiter.Concat);
                                                continue;
                                            }
                                        case 7:
                                            {
                                                if (stringAndBool2.BoolValue)
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877796), UploadLimiter.Concat);
                                                else
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877826), UploadLimiter.Concat);
                                                continue;
                                            }
                                        case 8:
                                            {
                                                if (stringAndBool2.BoolValue)
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877868), UploadLimiter.Concat);
                                                else
                                                    txt2 = UploadLimiter.MergeText(txt2, StringTable.StringTable.GetString2(1877898), UploadLimiter.Concat);
                                                continue;
                                            }
                                    }
                                }
                            }
                        }
                    }
                    // The merged list becomes the middle text between entries 1877940 and 1878160.
                    // When the database is closed or no field matched, txt2 is still empty here,
                    // and the two fixed entries are applied around empty text.
                    txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1877940), txt2, StringTable.StringTable.GetString2(1878160), InstanceHolder26.Concat);
                    break;
                case 130: txt2 = StringTable.StringTable.GetString2(1878880); break;
                case 131: txt2 = StringTable.StringTable.GetString2(1879592); break;
                case 132: txt2 = StringTable.StringTable.GetString2(1879760); break;
                case 133: txt2 = StringTable.StringTable.GetString2(1881054); break;
                case 134: txt2 = StringTable.StringTable.GetString2(1881126); break;
                case 135: txt2 = StringTable.StringTable.GetString2(1881200); break;
                case 136: txt2 = StringTable.StringTable.GetString2(1882328); break;
                case 137: txt2 = StringTable.StringTable.GetString2(1883620); break;
                case 138: txt2 = StringTable.StringTable.GetString2(1883726); break;
                case 139: txt2 = StringTable.StringTable.GetString2(1883812); break;
                case 140: txt2 = StringTable.StringTable.GetString2(1883894); break;
                case 141: txt2 = StringTable.StringTable.GetString2(1883976); break;
                case 142: txt2 = StringTable.StringTable.GetString2(763742); break;
                case 143: txt2 = StringTable.StringTable.GetString2(1884552); break;
                case 144: txt2 = StringTable.StringTable.GetString2(1884998); break;
                case 145: txt2 = StringTable.StringTable.GetString2(1885452); break;
                case 146: txt2 = StringTable.StringTable.GetString2(1886494); break;
                case 147: txt2 = StringTable.StringTable.GetString2(1888582); break;
                case 148: txt2 = StringTable.StringTable.GetString2(1890340); break;
                case 149: txt2 = StringTable.StringTable.GetString2(1891210); break;
                case 150: txt2 = StringTable.StringTable.GetString2(1891962); break;
                case 151: txt2 = StringTable.StringTable.GetString2(1892042); break;
                case 152: txt2 = StringTable.StringTable.GetString2(1894186); break;
                case 153: txt2 = StringTable.StringTable.GetString2(1894336); break;
                case 154: txt2 = StringTable.StringTable.GetString2(1894936); break;
                case 155: txt2 = StringTable.StringTable.GetString2(1895148); break;
                case 156: txt2 = StringTable.StringTable.GetString2(1897146); break;
                case 157: txt2 = StringTable.StringTable.GetString2(1897568); break;
                case 158: txt2 = StringTable.StringTable.GetString2(1897646); break;
                // Code 159 chooses its text at run time by calling ColumnExists with two fixed
                // entries. It takes entry 1255196 when the check returns true and entry 1897724
                // when it returns false. The check runs on every call with this code, so the text
                // follows whatever ColumnExists reports at that moment.
                case 159: txt2 = ((!ColumnExists(StringTable.StringTable.GetString2(88606), StringTable.StringTable.GetString2(325182))) ? StringTable.StringTable.GetString2(1897724) : StringTable.StringTable.GetString2(1255196)); break;
                case 160: txt2 = StringTable.StringTable.GetString2(1897812); break;
                case 161: txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(19278), DatabaseName, StringTable.StringTable.GetString2(1897966), InstanceHolder26.Concat); break;
                case 162: txt2 = StringTable.StringTable.GetString2(1897986); break;
                case 163: txt2 = StringTable.StringTable.GetString2(1900150); break;
                case 164: txt2 = StringTable.StringTable.GetString2(1903776); break;
                case 165: txt2 = StringTable.StringTable.GetString2(1904124); break;
                case 166: txt2 = StringTable.StringTable.GetString2(1905218); break;
                case 167: txt2 = StringTable.StringTable.GetString2(1905556); break;
                case 168: txt2 = StringTable.StringTable.GetString2(1908848); break;
                case 169: txt2 = StringTable.StringTable.GetString2(1910658); break;
                case 170: txt2 = StringTable.StringTable.GetString2(1914628); break;
                case 171: txt2 = StringTable.StringTable.GetString2(1918420); break;
                case 172: txt2 = StringTable.StringTable.GetString2(1921052); break;
                case 173: txt2 = StringTable.StringTable.GetString2(1921530); break;
                case 174: txt2 = StringTable.StringTable.GetString2(1922172); break;
                case 175: txt2 = StringTable.StringTable.GetString2(1922622); break;
                case 176: txt2 = StringTable.StringTable.GetString2(1924718); break;
                case 177: txt2 = StringTable.StringTable.GetString2(1924784); break;
                case 178: txt2 = StringTable.StringTable.GetString2(1924890); break;
                case 179: txt2 = StringTable.StringTable.GetString2(1924974); break;
                case 180: txt2 = StringTable.StringTable.GetString2(1925610); break;
                case 181: txt2 = StringTable.StringTable.GetString2(1925710); break;
                case 182: txt2 = StringTable.StringTable.GetString2(1933844); break;
                case 183: txt2 = StringTable.StringTable.GetString2(1934198); break;
                case 184: txt2 = StringTable.StringTable.GetString2(1934838); break;
                case 185: txt2 = StringTable.StringTable.GetString2(1934912); break;
                case 186: txt2 = StringTable.StringTable.GetString2(1934986); break;
                case 187: txt2 = StringTable.StringTable.GetString2(1935662); break;
                case 188: txt2 = StringTable.StringTable.GetString2(1935870); break;
                case 189: txt2 = StringTable.StringTable.GetString2(1935950); break;
                case 190: txt2 = StringTable.StringTable.GetString2(1936696); break;
                case 191: txt2 = StringTable.StringTable.GetString2(1936774); break;
                case 192: txt2 = StringTable.StringTable.GetString2(1937006); break;
                case 193: txt2 = StringTable.StringTable.GetString2(1937560); break;
                case 194: txt2 = StringTable.StringTable.GetString2(1937638); break;
                case 195: txt2 = StringTable.StringTable.GetString2(1937748); break;
                case 196: txt2 = StringTable.StringTable.GetString2(1937826); break;
                case 197: txt2 = StringTable.StringTable.GetString2(1937904); break;
                case 198: txt2 = StringTable.StringTable.GetString2(1937988); break;
                case 199: txt2 = StringTable.StringTable.GetString2(1938066); break;
                case 200: txt2 = StringTable.StringTable.GetString2(1938144); break;
                case 201: txt2 = StringTable.StringTable.GetString2(1938832); break;
                // Code 202 is the only case that uses txt, so its message depends on
                // ServerVersion. A server version below 9 puts entry 1355210 in the middle; any
                // other version puts entry 12078 there.
                case 202: txt2 = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1939422), txt, StringTable.StringTable.GetString2(1939936), InstanceHolder26.Concat); break;
                case 203: txt2 = StringTable.StringTable.GetString2(1941284); break;
                case 204: txt2 = StringTable.StringTable.GetString2(1944476); break;
                case 205: txt2 = StringTable.StringTable.GetString2(1944556); break;
                case 206: txt2 = StringTable.StringTable.GetString2(1944920); break;
                case 207: txt2 = StringTable.StringTable.GetString2(1946106); break;
                case 208: txt2 = StringTable.StringTable.GetString2(1949278); break;
                case 209: txt2 = StringTable.StringTable.GetString2(1949356); break;
                case 210: txt2 = StringTable.StringTable.GetString2(1949646); break;
                case 211: txt2 = StringTable.StringTable.GetString2(1952760); break;
                case 212: txt2 = StringTable.StringTable.GetString2(1956272); break;
                case 213: txt2 = StringTable.StringTable.GetString2(1959784); break;
                case 214: txt2 = StringTable.StringTable.GetString2(1961048); break;
                case 215: txt2 = StringTable.StringTable.GetString2(1962234); break;
                case 216: txt2 = StringTable.StringTable.GetString2(1963400); break;
                case 217: txt2 = StringTable.StringTable.GetString2(1963772); break;
                case 218: txt2 = StringTable.StringTable.GetString2(1963852); break;
                case 219: txt2 = StringTable.StringTable.GetString2(1963930); break;
                case 220: txt2 = StringTable.StringTable.GetString2(1964636); break;
                case 221: txt2 = StringTable.StringTable.GetString2(1964742); break;
                case 222: txt2 = StringTable.StringTable.GetString2(1964854); break;
                case 223: txt2 = StringTable.StringTable.GetString2(1964960); break;
                case 224: txt2 = StringTable.StringTable.GetString2(1965064); break;
                case 225: txt2 = StringTable.StringTable.GetString2(1965166); break;
                case 226: txt2 = StringTable.StringTable.GetString2(1965512); break;
                case 227: txt2 = StringTable.StringTable.GetString2(1965656); break;
                case 228: txt2 = StringTable.StringTable.GetString2(1965800); break;
                case 229: txt2 = StringTable.StringTable.GetString2(1966518); break;
                case 230: txt2 = StringTable.StringTable.GetString2(1966626); break;
                case 231: txt2 = StringTable.StringTable.GetString2(1966818); break;
                case 232: txt2 = StringTable.StringTable.GetString2(1967004); break;
                case 233: txt2 = StringTable.StringTable.GetString2(1967188); break;
                case 234: txt2 = StringTable.StringTable.GetString2(1967248); break;
                case 235: txt2 = StringTable.StringTable.GetString2(1968296); break;
                case 236: txt2 = StringTable.StringTable.GetString2(1969348); break;
                case 237: txt2 = StringTable.StringTable.GetString2(1970212); break;
                case 238: txt2 = StringTable.StringTable.GetString2(1970290); break;
                case 239: txt2 = StringTable.StringTable.GetString2(1970946); break;
                case 240: txt2 = StringTable.StringTable.GetString2(1971172); break;
                case 241: txt2 = StringTable.StringTable.GetString2(1977472); break;
                case 242: txt2 = StringTable.StringTable.GetString2(1977864); break;
                case 243: txt2 = StringTable.StringTable.GetString2(1978332); break;
                case 244: txt2 = StringTable.StringTable.GetString2(1978406); break;
                case 245: txt2 = StringTable.StringTable.GetString2(1978486); break;
                case 246: txt2 = StringTable.StringTable.GetString2(1978588); break;
                case 247: txt2 = StringTable.StringTable.GetString2(1979266); break;
                case 248: txt2 = StringTable.StringTable.GetString2(1979350); break;
                case 249: txt2 = StringTable.StringTable.GetString2(1979434); break;
                case 250: txt2 = StringTable.StringTable.GetString2(1979518); break;
                case 251: txt2 = StringTable.StringTable.GetString2(1979596); break;
                case 252: txt2 = StringTable.StringTable.GetString2(1981042); break;
                case 253: txt2 = StringTable.StringTable.GetString2(1983796); break;
                case 254: txt2 = StringTable.StringTable.GetString2(1983910); break;
                case 255: txt2 = StringTable.StringTable.GetString2(1984482); break;
                case 256: txt2 = StringTable.StringTable.GetString2(1984580); break;
                case 257: txt2 = StringTable.StringTable.GetString2(1985650); break;
                case 258: txt2 = StringTable.StringTable.GetString2(1987622); break;
                case 259: txt2 = StringTable.StringTable.GetString2(1988588); break;
                case 260: txt2 = StringTable.StringTable.GetString2(1992024); break;
                case 261: txt2 = StringTable.StringTable.GetString2(1992284); break;
                case 262: txt2 = StringTable.StringTable.GetString2(1992366); break;
                case 263: txt2 = StringTable.StringTable.GetString2(1992478); break;
                case 264: txt2 = StringTable.StringTable.GetString2(1992684); break;
                // Code 265 reads entry 1978332, the same entry as code 243. Both codes show the
                // same text apart from the numeric prefix.
                case 265: txt2 = StringTable.StringTable.GetString2(1978332); break;
                case 266: txt2 = StringTable.StringTable.GetString2(2001380); break;
                case 267: break;
                case 268: txt2 = StringTable.StringTable.GetString2(2001454); break;
                case 269: txt2 = StringTable.StringTable.GetString2(2006994); break;
                case 270: txt2 = StringTable.StringTable.GetString2(2015250); break;
                case 271: txt2 = StringTable.StringTable.GetString2(2016126); break;
                // 272 is the highest code handled. Any larger c, like any c below -1, leaves txt2
                // empty.
                case 272: txt2 = StringTable.StringTable.GetString2(2016204); break;
            }
            // Only a positive comparison against ProductCategories.Length leads to ShowError. A
            // code that yields an empty text, such as 267 or one with no case, must therefore not
            // reach this call.
            if (ProductCategories.Compare(txt2, ProductCategories.Length) > 0)
            {
                // The length comparison runs on the bare message, before this prefix is added. For
                // c >= 0, SlotHolderD.Combine receives, in this argument order, entry 2016876, the
                // code formatted by NumberFormatter.Format with format entry 3008, entry 885528,
                // and the message. For c = 47 those four arguments are entry 2016876, the
                // formatted 47, entry 885528 and the text of entry 1764638. Code -1 keeps its text
                // unchanged.
                if (c >= 0) txt2 = SlotHolderD.Combine(StringTable.StringTable.GetString2(2016876), NumberFormatter.Format(ref c, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(885528), txt2, SlotHolderD.ConcatOperation);
                // ShowError receives the final text. It is the only output of this method and runs
                // only when the comparison above is positive.
                ProgramMessages.ShowError(txt2);
            }
        }
    }
}
