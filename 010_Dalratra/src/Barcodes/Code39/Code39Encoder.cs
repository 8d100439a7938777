/*
 * Turns the stored input text into a string of symbol patterns, one pattern per character. Encode
 * first rebuilds both lookup tables. It then strips every copy of a fetched marker string from the
 * input and puts that marker at both ends. In extended mode, InsertExtendedChars swaps out
 * characters the base table lacks. Each character's pattern then goes into the output, with a
 * separator string after it.
 */
using Dalratra.Errors;
namespace Barcodes.Code39
{
    using System.Collections;

    internal partial class Code39Encoder : BarcodeBase, ItemContracts.IDocumentSource
    {
        /// <summary>
        /// String-table ids that are read in pairs. The even index holds the key and the odd index
        /// holds the value. The array's 112 entries give 56 extra entries for the extended table.
        /// </summary>
        private static readonly int[] ExtendedCharacterIds =
        {
            12116, 4303814, 749806, 4303822, 8726, 4303830, 8732, 4303838,
            72798, 4303846, 927338, 4303854, 1378, 4303862, 1402, 4303870,
            8254, 4303878, 156900, 4303886, 9948, 4303894, 5004, 4303902,
            257228, 4303910, 129494, 4303918, 201850, 4303926, 130198, 4303934,
            8420, 4303942, 208636, 4303950, 45772, 4303958, 208586, 4303966,
            17542, 4303974, 485798, 4303982, 927344, 4303990, 8192, 4303998,
            6352, 4304006, 257938, 4304014, 6358, 4304022, 927350, 4304030,
            266072, 4304038, 6458, 4304046, 178546, 4304054, 480722, 4304062,
            821838, 4304070, 564730, 4304078, 899728, 4304086, 4304094, 4304100,
            938534, 4304108, 564748, 4304116, 811532, 4304124, 4304132, 4304138,
            4304146, 4304152, 4304160, 4304166, 564736, 4304174, 303334, 4304182,
            1365462, 4304190, 1365468, 4304198, 4304206, 4304212, 4304220, 4304226,
            564754, 4304234, 1008756, 4304242, 4304250, 4304256, 4304264, 4304270,
            4304278, 4304284, 168786, 4304292, 564742, 4304300, 4304308, 4304314
        };

        /// <summary>
        /// Set only by the two-argument constructor. It turns on substitution in
        /// InsertExtendedChars and picks which error message Encode reports.
        /// </summary>
        private bool allowExtended;
        /// <summary>
        /// Keyed by boxed char, filled by InitCodeTable.
        /// </summary>
        private Hashtable codeTable;
        /// <summary>
        /// Keyed by one-character strings rather than chars, filled by InitExtendedTable.
        /// </summary>
        private Hashtable extendedTable;

        public Code39Encoder(string data)
        {
            // Both string-table setup calls run before any GetString2 lookup, which happens later
            // in Encode.
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Touch();
            this.codeTable = new Hashtable();
            this.extendedTable = new Hashtable();
            this.allowExtended = false;
            this.rawData = data;
        }

        public Code39Encoder(string data, bool allowExtended)
        {
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Touch();
            this.codeTable = new Hashtable();
            this.extendedTable = new Hashtable();
            // This is overwritten two lines later by the argument.
            this.allowExtended = false;
            this.rawData = data;
            this.allowExtended = allowExtended;
        }

        private string Encode()
        {
            this.InitCodeTable();
            this.InitExtendedTable();
            // Any copy of the marker inside the data is replaced with an empty string first, so
            // the marker appears only at the two ends.
            string formatted = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(156900), PublisherHolder.Invoke(this.rawData, StringTable.StringTable.GetString2(156900), "", PublisherHolder.StringReplace), StringTable.StringTable.GetString2(156900), InstanceHolder26.Concat);
            if (this.allowExtended)
            {
                // This rewrites formatted in place, so the loop below encodes the substituted
                // text.
                this.InsertExtendedChars(ref formatted);
            }
            string result = "";
            string data = formatted;
            for (int index = 0; index < ProductCategories.Compare(data, ProductCategories.Length); index++)
            {
                char symbol = InstanceHolder07.Invoke(data, index, InstanceHolder07.Chars);
                try
                {
                    // If the character has no entry, the lookup or its string conversion throws,
                    // and control goes to the catch block.
                    result = UploadLimiter.MergeText(result, StringConversions.ToUpperText(TableAccess.Invoke(this.codeTable, symbol, TableAccess.Item), StringConversions.ToStringCall), UploadLimiter.StringConcat);
                    result = UploadLimiter.MergeText(result, StringTable.StringTable.GetString2(10162), UploadLimiter.StringConcat);
                }
                catch
                {
                    // In both branches the failing character adds nothing, and the loop moves on
                    // to the next character.
                    if (this.allowExtended)
                    {
                        this.ReportError(StringTable.StringTable.GetString2(4302178));
                        continue;
                    }
                    this.ReportError(StringTable.StringTable.GetString2(4302224));
                }
            }
            // Removes the final character of the output, cutting off part or all of the trailing
            // separator.
            result = InstanceHolder50.Cut(result, 0, ProductCategories.Compare(result, ProductCategories.Length) - 1, InstanceHolder50.Substring);
            // The next Encode call rebuilds this table anyway through InitCodeTable.
            SharedStateI.Apply(this.codeTable, SharedStateI.Clear);
            return result;
        }

        private void InitCodeTable()
        {
            // Hashtable.Add throws on duplicate keys, so clearing first lets Encode run more than
            // once.
            SharedStateI.Apply(this.codeTable, SharedStateI.Clear);
            string symbols = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%*";
            for (int index = 0; index < symbols.Length; index++)
            {
                // Pattern ids are spaced 28 apart. For example, '0' at index 0 reads id 4302326,
                // and 'A' at index 10 reads 4302326 + 280 = 4302606.
                SharedStateAl.Invoke(this.codeTable, symbols[index], StringTable.StringTable.GetString2(4302326 + index * 28), SharedStateAl.Add);
            }
        }

        private void InsertExtendedChars(ref string formatted)
        {
            string result = "";
            string data = formatted;
            for (int index = 0; index < ProductCategories.Compare(data, ProductCategories.Length); index++)
            {
                char symbol = InstanceHolder07.Invoke(data, index, InstanceHolder07.Chars);
                try
                {
                    // The pattern itself is not used. A successful lookup only shows that the
                    // character can be encoded directly, so it is copied unchanged.
                    string pattern = StringConversions.ToUpperText(TableAccess.Invoke(this.codeTable, symbol, TableAccess.Item), StringConversions.ToStringCall);
                    result = MessageFormatter.Format(result, symbol, MessageFormatter.Concat);
                    continue;
                }
                catch
                {
                    // If the character is missing from this table too, the exception escapes the
                    // catch block and leaves Encode.
                    object extended = TableAccess.Invoke(this.extendedTable, RefToString.Invoke(ref symbol, RefToString.ToStringCall), TableAccess.Item);
                    result = UploadLimiter.MergeText(result, StringConversions.ToUpperText(extended, StringConversions.ToStringCall), UploadLimiter.StringConcat);
                    continue;
                }
            }
            formatted = result;
        }

        public string GetSourceName()
        {
            // Each call re-runs the whole encoding from rawData.
            return this.Encode();
        }

        private void InitExtendedTable()
        {
            SharedStateI.Apply(this.extendedTable, SharedStateI.Clear);
            // Adds the 32 control codes 0–31. Their value ids are spaced 8 apart, so code 5 reads
            // 4303558 + 40 = 4303598.
            for (int code = 0; code < 32; code++)
            {
                char key = SlotHolder16.Invoke(code, SlotHolder16.Slot1);
                SharedStateAl.Invoke(this.extendedTable, RefToString.Invoke(ref key, RefToString.ToStringCall), StringTable.StringTable.GetString2(4303558 + code * 8), SharedStateAl.Add);
            }
            for (int index = 0; index < ExtendedCharacterIds.Length; index += 2)
            {
                SharedStateAl.Invoke(this.extendedTable, StringTable.StringTable.GetString2(ExtendedCharacterIds[index]), StringTable.StringTable.GetString2(ExtendedCharacterIds[index + 1]), SharedStateAl.Add);
            }
            // Code 127 gets its own entry after the pairs, which brings the table to 89 entries.
            char deleteKey = SlotHolder16.Invoke(127, SlotHolder16.Slot1);
            SharedStateAl.Invoke(this.extendedTable, RefToString.Invoke(ref deleteKey, RefToString.ToStringCall), StringTable.StringTable.GetString2(4304322), SharedStateAl.Add);
        }
    }
}
