/*
 * Turns the stored input string into one concatenated pattern string made of a start pattern
 * chosen by mode, the encoded body, a check pattern and a stop pattern, all looked up in one
 * shared table. GetSourceName calls Encode, which fills the static table on first use and lets
 * DetectMode choose between plain text and a digit-pair section at the front or back of the input.
 * Encode then builds the body through AppendText, AppendDigitPairs and AppendSwitch, each of which
 * adds to the instance checksum as it appends. GetCheckChar turns the final sum into the key of
 * the check pattern. The mode fields, split index and checksum are reset on every Encode call,
 * while the pattern table is static and shared by all instances.
 */
using System;
using Dalratra.Errors;
namespace App.TextCompression
{
    class RunLengthTextEncoder : BarcodeBase, ItemContracts.IDocumentSource
    {
        /// <summary>
        /// Values come in start/stop pairs, one pair per layout; DetectMode always sets both
        /// members of one pair together, and both are used as keys into patternTable.
        /// </summary>
        internal enum CompressionMode
        {
            TextStart = 0,
            TextStop = 1,
            LeadingDigitsStart = 2,
            LeadingDigitsStop = 3,
            TrailingDigitsStart = 4,
            TrailingDigitsStop = 5
        }

        /// <summary>
        /// Holds two kinds of keys: chars 0 to 127 for body and check symbols, and CompressionMode
        /// values for start and stop symbols. A boxed char and a boxed enum with the same number
        /// are not equal, so char 0 and TextStart do not collide.
        /// </summary>
        private static System.Collections.Hashtable patternTable;
        private CompressionMode startMode;
        private CompressionMode stopMode;
        /// <summary>
        /// Index into the input where the digit-pair section ends (leading layout) or begins
        /// (trailing layout); DetectMode keeps the digit section an even length.
        /// </summary>
        private int splitIndex;
        /// <summary>
        /// Running sum of the keys appended to the body; start and stop symbols are not counted.
        /// </summary>
        private int checksum;
        public RunLengthTextEncoder(string c)
        {
            startMode = CompressionMode.TextStart;
            stopMode = CompressionMode.TextStop;
            splitIndex = 0;
            checksum = 0;
            // Only the input is stored here; nothing is encoded until GetSourceName is called.
            rawData = c;
        }

        private string Encode()
        {
            // The table is filled lazily on the first encode, and only when it is empty, so later
            // instances reuse the same entries.
            if (patternTable.Count == 0)
                FillTable();
            // Reset so that repeated calls on the same instance do not carry the previous sum
            // forward.
            checksum = 0;
            string s = "";
            DetectMode();
            s = System.Convert.ToString(patternTable[startMode]);
            switch (startMode)
            {
                case CompressionMode.LeadingDigitsStart:
                    // Example "12345": DetectMode sets splitIndex to 4, so "1234" becomes two
                    // pairs, then a switch symbol, then "5" as text.
                    AppendDigitPairs(RawData.Substring(0, splitIndex), ref s);
                    // An even all-digit input has splitIndex equal to its length, so no switch or
                    // text segment follows.
                    if (splitIndex < RawData.Length)
                    {
                        AppendSwitch(ref s);
                        AppendText(RawData.Substring(splitIndex), ref s);
                    }
                    break;
                // The trailing layout always has at least four trailing digits, so the switch and
                // the digit section are appended unconditionally.
                case CompressionMode.TrailingDigitsStart:
                    AppendText(RawData.Substring(0, splitIndex), ref s);
                    AppendSwitch(ref s);
                    AppendDigitPairs(RawData.Substring(splitIndex), ref s);
                    break;
                case CompressionMode.LeadingDigitsStop:
                default:
                    // Text mode, and any start value not handled above, encodes the whole input
                    // character by character.
                    AppendText(RawData, ref s);
                    break;
            }
            // The check symbol is looked up with a char key, so it shares the body's pattern set
            // rather than the mode entries.
            s = s + patternTable[GetCheckChar(checksum)];
            s = s + patternTable[stopMode];
            return s;
        }
        private void AppendText(string c, ref string e)
        {
            try
            {
                char i;
                string j = c;
                for (int k = 0; k < j.Length; k++)
                {
                    i = j[k];
                    // Only chars 0 to 127 have char keys, so any other character reaches this
                    // throw; the catch below replaces it with a reported message.
                    if (!patternTable.ContainsKey(i))
                        throw new ArgumentException();
                    e = e + patternTable[i];
                    // Text adds each character's code to the checksum, for example 'A' adds 65.
                    checksum += Convert.ToInt32(i);
                }
            }
            catch
            {
                RecordAndThrow(StringTable.StringTable.GetString2(4355474));
            }
        }
        private void AppendDigitPairs(string c, ref string e)
        {
            try
            {
                // Pairs need an even count; DetectMode's split rules ensure the digit sections it
                // produces are even.
                if (c.Length % 2 > 0)
                    RecordAndThrow(StringTable.StringTable.GetString2(4355566));

                for (int i = 0; i < c.Length; i += 2)
                {
                    // Each two-digit value 0 to 99 is shifted by 27 to a key from 27 to 126, all
                    // present in the table. Example: "12" maps to key 39 and "34" maps to key 61.
                    e = e + patternTable[Convert.ToChar(Convert.ToInt32(c.Substring(i, 2)) + 27)];

                    // The checksum gets the shifted value, so it matches the key appended above
                    // rather than the raw pair.
                    checksum += Convert.ToInt32(c.Substring(i, 2)) + 27;
                }
            }
            catch
            {
                RecordAndThrow(StringTable.StringTable.GetString2(4355702));
            }
        }
        private void AppendSwitch(ref string c)
        {
            // The switch symbol is key 16, and its value also counts toward the checksum.
            checksum += 16;
            c = c + patternTable[Convert.ToChar(16)];
        }
        private char GetCheckChar(int c)
        {
            // The result always lies between 1 and 127, and each of those keys exists in the
            // table. Example: a checksum of 200 gives 200 % 127 = 73 and 127 - 73 = 54, which is
            // '6'. A sum divisible by 127 gives key 127.
            return Convert.ToChar(127 - c % 127);
        }
        private void DetectMode()
        {
            startMode = CompressionMode.TextStart;
            stopMode = CompressionMode.TextStop;
            // By default the split is the full length, which only matters for the leading-digit
            // branches; text mode ignores it.
            splitIndex = rawData.Length;
            int c = 0;
            char p;
            string e = rawData;
            int index = 0;
            // Counts the leading digits and stops at the first non-digit.
            while (index < e.Length)
            {
                p = e[index];
                if (char.IsDigit(p))
                    c++;
                else
                    break;
                index++;
            }
            // This branch also covers an empty input: the count is 0, so an empty input takes the
            // leading-digit layout with nothing to encode and yields only start, check and stop
            // symbols.
            if (c == rawData.Length)
            {
                startMode = CompressionMode.LeadingDigitsStart;
                stopMode = CompressionMode.LeadingDigitsStop;
                // With an odd length the last digit is left out of the pairs and is encoded as
                // text after a switch.
                if (rawData.Length % 2 > 0)
                    splitIndex = RawData.Length - 1;
            }
            else
            {
                int trailing = 0;
                for (int f = rawData.Length - 1; f >= 0; f--)
                {
                    if (char.IsDigit(rawData[f]))
                        trailing++;
                    else
                        break;
                }
                // A digit run shorter than four at either end does not change the layout, and the
                // input stays in text mode.
                if (c >= 4 || trailing >= 4)
                {
                    // A tie goes to the trailing layout, because only a strictly longer leading
                    // run selects the leading one.
                    if (c > trailing)
                    {
                        startMode = CompressionMode.LeadingDigitsStart;
                        stopMode = CompressionMode.LeadingDigitsStop;
                        // Rounds the leading run down to an even length; for example "12345AB" has
                        // 5 leading digits, so "1234" is paired and "5AB" is text.
                        splitIndex = c % 2 == 1 ? c - 1 : c;
                    }
                    else
                    {
                        startMode = CompressionMode.TrailingDigitsStart;
                        stopMode = CompressionMode.TrailingDigitsStop;
                        // Moves the start forward by one when the trailing run is odd. Example:
                        // "AB12345" has length 7 and 5 trailing digits, so the split is 7 - 5 + 1
                        // = 3, giving text "AB1" and pairs "23", "45".
                        splitIndex = trailing % 2 == 1 ? rawData.Length - trailing + 1 : rawData.Length - trailing;
                    }
                }
            }
        }

        private void FillTable()
        {
            // Chars 0 to 31 and 127 are added by number because they have no printable literal;
            // together with the printable entries the char keys cover every value from 0 to 127.
            patternTable.Add(Convert.ToChar(0), StringTable.StringTable.GetString2(4355776));
            patternTable.Add(Convert.ToChar(1), StringTable.StringTable.GetString2(4355812));
            patternTable.Add(Convert.ToChar(2), StringTable.StringTable.GetString2(4355848));
            patternTable.Add(Convert.ToChar(3), StringTable.StringTable.GetString2(4355884));
            patternTable.Add(Convert.ToChar(4), StringTable.StringTable.GetString2(4355920));
            patternTable.Add(Convert.ToChar(5), StringTable.StringTable.GetString2(4355956));
            patternTable.Add(Convert.ToChar(6), StringTable.StringTable.GetString2(4355992));
            patternTable.Add(Convert.ToChar(7), StringTable.StringTable.GetString2(4356028));
            patternTable.Add(Convert.ToChar(8), StringTable.StringTable.GetString2(4356064));
            patternTable.Add(Convert.ToChar(9), StringTable.StringTable.GetString2(4356100));
            patternTable.Add(Convert.ToChar(10), StringTable.StringTable.GetString2(4356136));
            patternTable.Add(Convert.ToChar(11), StringTable.StringTable.GetString2(4356172));
            patternTable.Add(Convert.ToChar(12), StringTable.StringTable.GetString2(4356208));
            patternTable.Add(Convert.ToChar(13), StringTable.StringTable.GetString2(4356244));
            patternTable.Add(Convert.ToChar(14), StringTable.StringTable.GetString2(4356280));
            patternTable.Add(Convert.ToChar(15), StringTable.StringTable.GetString2(4356316));
            patternTable.Add(Convert.ToChar(16), StringTable.StringTable.GetString2(4356352));
            patternTable.Add(Convert.ToChar(17), StringTable.StringTable.GetString2(4356388));
            patternTable.Add(Convert.ToChar(18), StringTable.StringTable.GetString2(4356424));
            patternTable.Add(Convert.ToChar(19), StringTable.StringTable.GetString2(4356460));
            patternTable.Add(Convert.ToChar(20), StringTable.StringTable.GetString2(4356496));
            patternTable.Add(Convert.ToChar(21), StringTable.StringTable.GetString2(4356532));
            patternTable.Add(Convert.ToChar(22), StringTable.StringTable.GetString2(4356568));
            patternTable.Add(Convert.ToChar(23), StringTable.StringTable.GetString2(4356604));
            patternTable.Add(Convert.ToChar(24), StringTable.StringTable.GetString2(4356640));
            patternTable.Add(Convert.ToChar(25), StringTable.StringTable.GetString2(4356676));
            patternTable.Add(Convert.ToChar(26), StringTable.StringTable.GetString2(4356712));
            patternTable.Add(Convert.ToChar(27), StringTable.StringTable.GetString2(4356748));
            patternTable.Add(Convert.ToChar(28), StringTable.StringTable.GetString2(4356784));
            patternTable.Add(Convert.ToChar(29), StringTable.StringTable.GetString2(4356820));
            patternTable.Add(Convert.ToChar(30), StringTable.StringTable.GetString2(4356856));
            patternTable.Add(Convert.ToChar(31), StringTable.StringTable.GetString2(4356892));
            patternTable.Add(' ', StringTable.StringTable.GetString2(4356928));
            patternTable.Add('!', StringTable.StringTable.GetString2(4356964));
            patternTable.Add('"', StringTable.StringTable.GetString2(4357000));
            patternTable.Add('#', StringTable.StringTable.GetString2(4357036));
            patternTable.Add('$', StringTable.StringTable.GetString2(4357072));
            patternTable.Add('%', StringTable.StringTable.GetString2(4357108));
            patternTable.Add('&', StringTable.StringTable.GetString2(4357144));
            patternTable.Add('\'', StringTable.StringTable.GetString2(4357180));
            patternTable.Add('(', StringTable.StringTable.GetString2(4357216));
            patternTable.Add(')', StringTable.StringTable.GetString2(4357252));
            patternTable.Add('*', StringTable.StringTable.GetString2(4357288));
            patternTable.Add('+', StringTable.StringTable.GetString2(4357324));
            patternTable.Add(',', StringTable.StringTable.GetString2(4357360));
            patternTable.Add('-', StringTable.StringTable.GetString2(4357396));
            patternTable.Add('.', StringTable.StringTable.GetString2(4357432));
            patternTable.Add('/', StringTable.StringTable.GetString2(4357468));
            patternTable.Add('0', StringTable.StringTable.GetString2(4357504));
            patternTable.Add('1', StringTable.StringTable.GetString2(4357540));
            patternTable.Add('2', StringTable.StringTable.GetString2(4357576));
            patternTable.Add('3', StringTable.StringTable.GetString2(4357612));
            patternTable.Add('4', StringTable.StringTable.GetString2(4357648));
            patternTable.Add('5', StringTable.StringTable.GetString2(4357684));
            patternTable.Add('6', StringTable.StringTable.GetString2(4357720));
            patternTable.Add('7', StringTable.StringTable.GetString2(4357756));
            patternTable.Add('8', StringTable.StringTable.GetString2(4357792));
            patternTable.Add('9', StringTable.StringTable.GetString2(4357828));
            patternTable.Add(':', StringTable.StringTable.GetString2(4357864));
            patternTable.Add(';', StringTable.StringTable.GetString2(4357900));
            patternTable.Add('<', StringTable.StringTable.GetString2(4357936));
            patternTable.Add('=', StringTable.StringTable.GetString2(4357972));
            patternTable.Add('>', StringTable.StringTable.GetString2(4358008));
            patternTable.Add('?', StringTable.StringTable.GetString2(4358044));
            patternTable.Add('@', StringTable.StringTable.GetString2(4358080));
            patternTable.Add('A', StringTable.StringTable.GetString2(4358116));
            patternTable.Add('B', StringTable.StringTable.GetString2(4358152));
            patternTable.Add('C', StringTable.StringTable.GetString2(4358188));
            patternTable.Add('D', StringTable.StringTable.GetString2(4358224));
            patternTable.Add('E', StringTable.StringTable.GetString2(4358260));
            patternTable.Add('F', StringTable.StringTable.GetString2(4358296));
            patternTable.Add('G', StringTable.StringTable.GetString2(4358332));
            patternTable.Add('H', StringTable.StringTable.GetString2(4358368));
            patternTable.Add('I', StringTable.StringTable.GetString2(4358404));
            patternTable.Add('J', StringTable.StringTable.GetString2(4358440));
            patternTable.Add('K', StringTable.StringTable.GetString2(4358476));
            patternTable.Add('L', StringTable.StringTable.GetString2(4358512));
            patternTable.Add('M', StringTable.StringTable.GetString2(4358548));
            patternTable.Add('N', StringTable.StringTable.GetString2(4358584));
            patternTable.Add('O', StringTable.StringTable.GetString2(4358620));
            patternTable.Add('P', StringTable.StringTable.GetString2(4358656));
            patternTable.Add('Q', StringTable.StringTable.GetString2(4358692));
            patternTable.Add('R', StringTable.StringTable.GetString2(4358728));
            patternTable.Add('S', StringTable.StringTable.GetString2(4358764));
            patternTable.Add('T', StringTable.StringTable.GetString2(4358800));
            patternTable.Add('U', StringTable.StringTable.GetString2(4358836));
            patternTable.Add('V', StringTable.StringTable.GetString2(4358872));
            patternTable.Add('W', StringTable.StringTable.GetString2(4358908));
            patternTable.Add('X', StringTable.StringTable.GetString2(4358944));
            patternTable.Add('Y', StringTable.StringTable.GetString2(4358980));
            patternTable.Add('Z', StringTable.StringTable.GetString2(4359016));
            patternTable.Add('[', StringTable.StringTable.GetString2(4359052));
            patternTable.Add('\\', StringTable.StringTable.GetString2(4359088));
            patternTable.Add(']', StringTable.StringTable.GetString2(4359124));
            patternTable.Add('^', StringTable.StringTable.GetString2(4359160));
            patternTable.Add('_', StringTable.StringTable.GetString2(4359196));
            patternTable.Add('`', StringTable.StringTable.GetString2(4359232));
            patternTable.Add('a', StringTable.StringTable.GetString2(4359268));
            patternTable.Add('b', StringTable.StringTable.GetString2(4359304));
            patternTable.Add('c', StringTable.StringTable.GetString2(4359340));
            patternTable.Add('d', StringTable.StringTable.GetString2(4359376));
            patternTable.Add('e', StringTable.StringTable.GetString2(4359412));
            patternTable.Add('f', StringTable.StringTable.GetString2(4359448));
            patternTable.Add('g', StringTable.StringTable.GetString2(4359484));
            patternTable.Add('h', StringTable.StringTable.GetString2(4359520));
            patternTable.Add('i', StringTable.StringTable.GetString2(4359556));
            patternTable.Add('j', StringTable.StringTable.GetString2(4359592));
            patternTable.Add('k', StringTable.StringTable.GetString2(4359628));
            patternTable.Add('l', StringTable.StringTable.GetString2(4359664));
            patternTable.Add('m', StringTable.StringTable.GetString2(4359700));
            patternTable.Add('n', StringTable.StringTable.GetString2(4359736));
            patternTable.Add('o', StringTable.StringTable.GetString2(4359772));
            patternTable.Add('p', StringTable.StringTable.GetString2(4359808));
            patternTable.Add('q', StringTable.StringTable.GetString2(4359844));
            patternTable.Add('r', StringTable.StringTable.GetString2(4359880));
            patternTable.Add('s', StringTable.StringTable.GetString2(4359916));
            patternTable.Add('t', StringTable.StringTable.GetString2(4359952));
            patternTable.Add('u', StringTable.StringTable.GetString2(4359988));
            patternTable.Add('v', StringTable.StringTable.GetString2(4360024));
            patternTable.Add('w', StringTable.StringTable.GetString2(4360060));
            patternTable.Add('x', StringTable.StringTable.GetString2(4360096));
            patternTable.Add('y', StringTable.StringTable.GetString2(4360132));
            patternTable.Add('z', StringTable.StringTable.GetString2(4360168));
            patternTable.Add('{', StringTable.StringTable.GetString2(4360204));
            patternTable.Add('|', StringTable.StringTable.GetString2(4360240));
            patternTable.Add('}', StringTable.StringTable.GetString2(4360276));
            patternTable.Add('~', StringTable.StringTable.GetString2(4360312));
            patternTable.Add(Convert.ToChar(127), StringTable.StringTable.GetString2(4360348));
            // TextStart and TextStop reuse the same string entries as the '_' and 'z' keys, while
            // the digit modes have their own entries.
            patternTable.Add(CompressionMode.TextStart, StringTable.StringTable.GetString2(4359196));
            patternTable.Add(CompressionMode.TextStop, StringTable.StringTable.GetString2(4360168));
            patternTable.Add(CompressionMode.LeadingDigitsStart, StringTable.StringTable.GetString2(4360384));
            patternTable.Add(CompressionMode.LeadingDigitsStop, StringTable.StringTable.GetString2(4360420));
            patternTable.Add(CompressionMode.TrailingDigitsStart, StringTable.StringTable.GetString2(4360456));
            patternTable.Add(CompressionMode.TrailingDigitsStop, StringTable.StringTable.GetString2(4360492));
        }

        public string GetSourceName()
        {
            // Encodes again on every call, with no caching of the result.
            return Encode();
        }
        static RunLengthTextEncoder()
        {
            // The string table is initialized before patternTable is created, ahead of any
            // instance's first encode, so FillTable can read its entries.
            StringTable.StringTable.InitializeStrings();
            patternTable = new System.Collections.Hashtable();
        }
    }
}
