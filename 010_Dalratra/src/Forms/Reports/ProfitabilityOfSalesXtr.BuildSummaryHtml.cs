/*
 * Builds one text block for a profitability report from string-table entries, using the mode value
 * c (0 to 4) and which columns of the ReportGrid.Details grid are selected. BuildSummaryHtml runs
 * six fixed column sections and then five numbered sections in a fixed order, each adding pieces
 * to one accumulating string. Text supplies every fixed piece by id, and IsColumnSelected decides
 * which branch each section takes. PrefixText and SuffixText are class members read in between the
 * table pieces.
 */
namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfSalesXtr : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Every literal piece of output, and every column key, comes from the string table through
        /// this helper. So changing what is emitted means changing an id, not a literal.
        /// </summary>
        private static string Text(int id)
        {
            return StringTable.StringTable.GetString2(id);
        }

        /// <summary>
        /// Looks up the item stored under key in the columns of ReportGrid.Details. It then returns
        /// the bool that WorkbookHolder.MoveNext gives for that item together with
        /// WorkbookHolder.Visible. Each call repeats the whole lookup.
        /// </summary>
        private bool IsColumnSelected(string key)
        {
            return WorkbookHolder.MoveNext(FieldHolder.GetItem(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols), key, FieldHolder.Item), WorkbookHolder.Visible);
        }

        /// <summary>
        /// Each step passes the current result along with new pieces to a joining helper and keeps
        /// what it returns. Because of that, the order of the switches below is the order of the
        /// output.
        /// </summary>
        private string BuildSummaryHtml(int c)
        {
            // Starting empty means that a c outside 0 to 4 matches no case in any switch and the
            // method returns an empty string.
            string result = "";
            string number;

            // Section keyed by Text(145942). Modes 0 and 4 add fixed text without checking any
            // column, while modes 1 to 3 depend on whether the column is selected.
            switch (c)
            {
                case 0:
                    result = UploadLimiter.MergeText(result, Text(552040), UploadLimiter.Concat);
                    break;
                case 1:
                case 2:
                    // Modes 1 and 2 emit the same pieces when the column is selected, but they
                    // differ when it is not. For example, with the column unselected, c = 1 adds
                    // Text(5020), SuffixText and Text(1378), while c = 2 fails the c < 2 test and
                    // adds nothing.
                    if (IsColumnSelected(Text(145942))) result = PrinterSetup.Join(new string[] { result, Text(552054), PrefixText, Text(552074), SuffixText, Text(2094) }, PrinterSetup.Concat);
                    else if (c < 2) result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(1378), SlotHolderD.ConcatOperation);
                    break;
                case 3:
                    if (IsColumnSelected(Text(145942))) result = UploadLimiter.MergeText(result, Text(552104), UploadLimiter.Concat);
                    else result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(552134), SlotHolderD.ConcatOperation);
                    break;
                case 4:
                    result = UploadLimiter.MergeText(result, Text(552166), UploadLimiter.Concat);
                    break;
            }

            // Section keyed by Text(31742). Unlike the previous section, modes 1 and 2 use the
            // Combine helper with Text(5004) rather than the six-piece Join.
            switch (c)
            {
                case 0:
                    result = UploadLimiter.MergeText(result, Text(552260), UploadLimiter.Concat);
                    break;
                case 1:
                    if (IsColumnSelected(Text(31742))) result = SlotHolderD.Combine(result, Text(5004), PrefixText, Text(384798), SlotHolderD.ConcatOperation);
                    else result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(1378), SlotHolderD.ConcatOperation);
                    break;
                case 2:
                    // In mode 2 an unselected column adds nothing here. In mode 1 it adds the
                    // Text(1378) filler instead.
                    if (IsColumnSelected(Text(31742))) result = SlotHolderD.Combine(result, Text(5004), PrefixText, Text(384798), SlotHolderD.ConcatOperation);
                    break;
                case 3:
                    if (IsColumnSelected(Text(31742))) result = UploadLimiter.MergeText(result, Text(552270), UploadLimiter.Concat);
                    else result = UploadLimiter.MergeText(result, Text(552362), UploadLimiter.Concat);
                    break;
                case 4:
                    result = UploadLimiter.MergeText(result, Text(552394), UploadLimiter.Concat);
                    break;
            }

            // Section keyed by Text(284868), following the same pattern as the Text(31742) section
            // but with its own text ids.
            switch (c)
            {
                case 0:
                    result = UploadLimiter.MergeText(result, Text(552484), UploadLimiter.Concat);
                    break;
                case 1:
                    if (IsColumnSelected(Text(284868))) result = SlotHolderD.Combine(result, Text(5004), PrefixText, Text(552494), SlotHolderD.ConcatOperation);
                    else result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(1378), SlotHolderD.ConcatOperation);
                    break;
                case 2:
                    if (IsColumnSelected(Text(284868))) result = SlotHolderD.Combine(result, Text(5004), PrefixText, Text(552494), SlotHolderD.ConcatOperation);
                    break;
                case 3:
                    if (IsColumnSelected(Text(284868))) result = UploadLimiter.MergeText(result, Text(552524), UploadLimiter.Concat);
                    else result = UploadLimiter.MergeText(result, Text(552584), UploadLimiter.Concat);
                    break;
                case 4:
                    result = UploadLimiter.MergeText(result, Text(552630), UploadLimiter.Concat);
                    break;
            }

            // This section counts as selected when either of two keys, Text(302802) or
            // Text(302734), is selected. The same pair is checked again separately in mode 3.
            switch (c)
            {
                case 0:
                    result = UploadLimiter.MergeText(result, Text(552720), UploadLimiter.Concat);
                    break;
                case 1:
                case 2:
                    if (IsColumnSelected(Text(302802)) || IsColumnSelected(Text(302734))) result = PrinterSetup.Join(new string[] { result, Text(552054), PrefixText, Text(552730), SuffixText, Text(2094) }, PrinterSetup.Concat);
                    else if (c < 2) result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(1378), SlotHolderD.ConcatOperation);
                    break;
                case 3:
                    if (IsColumnSelected(Text(302802)) || IsColumnSelected(Text(302734))) result = UploadLimiter.MergeText(result, Text(552760), UploadLimiter.Concat);
                    else result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(552888), SlotHolderD.ConcatOperation);
                    break;
                case 4:
                    result = UploadLimiter.MergeText(result, Text(552976), UploadLimiter.Concat);
                    break;
            }

            // Same two-key test as the previous section, this time with Text(182958) or
            // Text(302870).
            switch (c)
            {
                case 0:
                    result = UploadLimiter.MergeText(result, Text(553066), UploadLimiter.Concat);
                    break;
                case 1:
                case 2:
                    if (IsColumnSelected(Text(182958)) || IsColumnSelected(Text(302870))) result = PrinterSetup.Join(new string[] { result, Text(552054), PrefixText, Text(553082), SuffixText, Text(2094) }, PrinterSetup.Concat);
                    else if (c < 2) result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(1378), SlotHolderD.ConcatOperation);
                    break;
                case 3:
                    if (IsColumnSelected(Text(182958)) || IsColumnSelected(Text(302870))) result = UploadLimiter.MergeText(result, Text(553106), UploadLimiter.Concat);
                    else result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(553224), SlotHolderD.ConcatOperation);
                    break;
                case 4:
                    result = UploadLimiter.MergeText(result, Text(553300), UploadLimiter.Concat);
                    break;
            }

            // Same two-key test again, this time with Text(302974) or Text(302924).
            switch (c)
            {
                case 0:
                    result = UploadLimiter.MergeText(result, Text(553396), UploadLimiter.Concat);
                    break;
                case 1:
                case 2:
                    if (IsColumnSelected(Text(302974)) || IsColumnSelected(Text(302924))) result = PrinterSetup.Join(new string[] { result, Text(552054), PrefixText, Text(553412), SuffixText, Text(2094) }, PrinterSetup.Concat);
                    else if (c < 2) result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(1378), SlotHolderD.ConcatOperation);
                    break;
                case 3:
                    if (IsColumnSelected(Text(302974)) || IsColumnSelected(Text(302924))) result = UploadLimiter.MergeText(result, Text(553434), UploadLimiter.Concat);
                    else result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(553546), SlotHolderD.ConcatOperation);
                    break;
                case 4:
                    result = UploadLimiter.MergeText(result, Text(553618), UploadLimiter.Concat);
                    break;
            }

            // Five numbered sections follow, with f taking the values 1 through 5 in turn. Each
            // pass repeats the mode-dependent choice for one numbered column.
            for (int f = 1; f < 6; f++)
            {
                // The text form of f is obtained from FileScanner.ToText, with f passed by
                // reference. That text is used both in the output and to build the column key.
                number = FileScanner.ToText(ref f, FileScanner.ToStringCall);
                switch (c)
                {
                    case 0:
                        result = InstanceHolder26.Concatenate(result, Text(553714), number, InstanceHolder26.Concat);
                        break;
                    case 1:
                    case 2:
                        // The column key is Text(420566) merged with the number text, so each pass
                        // of the loop tests a different numbered column.
                        if (IsColumnSelected(UploadLimiter.MergeText(Text(420566), number, UploadLimiter.Concat))) result = PrinterSetup.Join(new string[] { result, Text(552054), PrefixText, Text(553724), number, Text(5020), SuffixText, Text(2094) }, PrinterSetup.Concat);
                        else if (c < 2) result = SlotHolderD.Combine(result, Text(5020), SuffixText, Text(1378), SlotHolderD.ConcatOperation);
                        break;
                    case 3:
                        // In mode 3 the number text appears twice when the column is selected and
                        // once after the SuffixText filler when it is not.
                        if (IsColumnSelected(UploadLimiter.MergeText(Text(420566), number, UploadLimiter.Concat))) result = PrinterSetup.Join(new string[] { result, Text(553748), number, Text(553758), number }, PrinterSetup.Concat);
                        else result = PrinterSetup.Join(new string[] { result, Text(5020), SuffixText, Text(553806), number }, PrinterSetup.Concat);
                        break;
                    case 4:
                        // Mode 4 ignores column selection and places the number text three times
                        // between four fixed pieces.
                        result = PrinterSetup.Join(new string[] { result, Text(553838), number, Text(553886), number, Text(553906), number, Text(553916) }, PrinterSetup.Concat);
                        break;
                }
            }

            // After all sections, for c from 0 to 4, the result holds six section contributions
            // and five numbered ones, some of which may be empty in mode 2.
            return result;
        }
    }
}
