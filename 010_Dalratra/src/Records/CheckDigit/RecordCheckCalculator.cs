/*
 * Turns the stored raw data into a string of bar patterns. GetSourceName calls Encode, which first
 * rebuilds symbolTable as a lookup of value, character and pattern for each symbol. encLocalId
 * then appends two weighted modulo-47 check characters to the data. Encode concatenates the
 * start/stop pattern, the pattern of each character, the start/stop pattern again and a closing
 * termination string. The table is filled at the start of each Encode call and its rows are
 * cleared at the end, so it holds rows only while an encoding is in progress.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing.Design;
using Dalratra.Errors;

namespace Records.CheckDigit {
    class RecordCheckCalculator : BarcodeBase, ItemContracts.IDocumentSource {
        DataTable symbolTable;

        /// <summary>
        /// Every column name, filter fragment and table entry comes from StringTable by numeric id,
        /// so the class's behaviour depends on those table strings.
        /// </summary>
        static string Text(int id) {
            return StringTable.StringTable.GetString2(id);
        }

        static string ValueColumn { get { return Text(11838); } }
        static string CharacterColumn { get { return Text(1208044); } }
        static string EncodingColumn { get { return Text(1207948); } }

        /// <summary>
        /// Each filter fragment is joined with a value and FilterEnd to form a DataTable.Select
        /// expression, for example CharacterFilter + c + FilterEnd selects the row whose character
        /// matches c.
        /// </summary>
        static string StartStopFilter { get { return Text(1207914); } }
        static string CharacterFilter { get { return Text(1207968); } }
        static string ValueFilter { get { return Text(1209168); } }
        static string FilterEnd { get { return Text(1378); } }
        static string TerminationBar { get { return Text(31510); } }

        public string GetSourceName() {
            return Encode();
        }

        /// <summary>
        /// Only stores the input and creates an empty table. Columns and rows are added later by
        /// InitSymbolTable inside Encode.
        /// </summary>
        public RecordCheckCalculator(string data) {
            symbolTable = new DataTable("MeData");
            rawData = data;
        }

        /// <summary>
        /// Check characters are appended before patterns are looked up, so the two check symbols
        /// are encoded like ordinary data between the start and stop patterns.
        /// </summary>
        string Encode() {
            InitSymbolTable();

            string DataInput = encLocalId(rawData);

            // Select returns matching rows, and [0] takes the first. The same start/stop row is
            // used at both ends.
            string encoded = symbolTable.Select(StartStopFilter)[0][EncodingColumn].ToString();

            string tmpData = DataInput;
            foreach (char cc in tmpData) {
                try {
                    encoded = encoded + symbolTable.Select(CharacterFilter + cc.ToString() + FilterEnd)[0][EncodingColumn].ToString();
                }
                catch {
                    // An input character with no row in the table is reported through
                    // RecordAndThrow with code e_003 instead of surfacing the raw lookup
                    // exception.
                    RecordAndThrow("e_003");
                }
            }
            encoded = encoded + symbolTable.Select(StartStopFilter)[0][EncodingColumn].ToString();
            encoded = encoded + TerminationBar;

            // Clear removes rows but keeps the columns. InitSymbolTable still clears both, so
            // repeated Encode calls start from the same state.
            symbolTable.Clear();

            return encoded;
        }

        /// <summary>
        /// Columns must be cleared before being re-added, because adding a column name that already
        /// exists would throw.
        /// </summary>
        void InitSymbolTable() {
            symbolTable.Rows.Clear();
            symbolTable.Columns.Clear();
            symbolTable.Columns.Add(ValueColumn);
            symbolTable.Columns.Add(CharacterColumn);
            symbolTable.Columns.Add(EncodingColumn);

            DataRowCollection drcols = symbolTable.Rows;

            drcols.Add(Text(10162), Text(10162), Text(1208066));
            drcols.Add(Text(31510), Text(31510), Text(1208088));
            drcols.Add(Text(74660), Text(74660), Text(1208110));
            drcols.Add(Text(74550), Text(74550), Text(1208132));
            drcols.Add(Text(74440), Text(74440), Text(1208154));
            drcols.Add(Text(74330), Text(74330), Text(1208176));
            drcols.Add(Text(61292), Text(61292), Text(1208198));
            drcols.Add(Text(178552), Text(178552), Text(1208220));
            drcols.Add(Text(178558), Text(178558), Text(1208242));
            drcols.Add(Text(178564), Text(178564), Text(1208264));
            drcols.Add(Text(3104), Text(676566), Text(1208286));
            drcols.Add(Text(3156), Text(676572), Text(1208308));
            drcols.Add(Text(671730), Text(199596), Text(1208330));
            drcols.Add(Text(564722), Text(676578), Text(1208352));
            drcols.Add(Text(339148), Text(937004), Text(1208374));
            drcols.Add(Text(545608), Text(112480), Text(1208396));
            drcols.Add(Text(3266), Text(1208418), Text(1208424));
            drcols.Add(Text(545558), Text(1208446), Text(1208452));
            drcols.Add(Text(1208474), Text(1208482), Text(1208488));
            drcols.Add(Text(1208510), Text(1208518), Text(1208524));
            drcols.Add(Text(671738), Text(1208546), Text(1208552));
            drcols.Add(Text(544168), Text(1208574), Text(1208580));
            drcols.Add(Text(3214), Text(1208602), Text(1208608));
            drcols.Add(Text(671766), Text(129500), Text(1208630));
            drcols.Add(Text(671774), Text(1208652), Text(1208658));
            drcols.Add(Text(671782), Text(1208680), Text(1208686));
            drcols.Add(Text(671790), Text(1208708), Text(1208714));
            drcols.Add(Text(671798), Text(811538), Text(1208736));
            drcols.Add(Text(671806), Text(1208758), Text(1208764));
            drcols.Add(Text(671814), Text(1208786), Text(1208792));
            drcols.Add(Text(671822), Text(1208814), Text(1208820));
            drcols.Add(Text(671846), Text(569430), Text(1208842));
            drcols.Add(Text(671854), Text(1208864), Text(1208870));
            drcols.Add(Text(671862), Text(1208892), Text(1208898));
            drcols.Add(Text(671870), Text(1208920), Text(1208926));
            drcols.Add(Text(671878), Text(1208948), Text(1208954));
            drcols.Add(Text(671886), Text(11890), Text(1208976));
            drcols.Add(Text(671894), Text(8414), Text(1208998));
            drcols.Add(Text(1209020), Text(8186), Text(1209028));
            drcols.Add(Text(1209050), Text(8732), Text(1209058));
            drcols.Add(Text(671902), Text(257228), Text(1209080));
            drcols.Add(Text(671928), Text(9948), Text(1209102));
            drcols.Add(Text(671936), Text(72798), Text(1209124));
            drcols.Add(Text(671944), Text(1402), Text(1209124));
            drcols.Add(Text(671952), Text(8254), Text(1209124));
            drcols.Add(Text(671960), Text(8726), Text(1209124));
            drcols.Add(Text(671982), Text(6458), Text(1209124));
            drcols.Add(Text(11890), Text(156900), Text(1209146));
        }

        /// <summary>
        /// Adds two check characters. The first uses weights that cycle 1 to 20 counting from the
        /// rightmost data character. The second covers the data plus the first check character,
        /// using weights that cycle 1 to 15.
        /// </summary>
        string encLocalId(string localId) {
            // For length 3, the weights are [3,2,1]. For length 22, index 21 gets 1, index 2 gets
            // 20, index 1 wraps to 1 and index 0 gets 2.
            int[] cWeights = new int[localId.Length];

            int _tmpNum = 1;
            int _t = localId.Length - 1;
            for (; _t >= 0; _t--) {
                if (_tmpNum > 20) {
                    _tmpNum = 1;
                }

                cWeights[_t] = _tmpNum;

                _tmpNum++;
            }

            // This array is one longer than the input because the second sum also includes the
            // first check character, which always receives weight 1.
            int[] kWeights = new int[localId.Length + 1];
            _tmpNum = 1;
            _t = localId.Length;
            for (; _t >= 0; _t--) {
                if (_tmpNum > 15) {
                    _tmpNum = 1;
                }

                kWeights[_t] = _tmpNum;

                _tmpNum++;
            }


            int _sum = 0;
            _t = 0;
            for (; _t < localId.Length; _t++) {
                int _prevSum = _sum;
                int _weight = cWeights[_t];
                char _tcode = localId[_t];
                // The character's numeric value is read from the Value column as text, so a
                // non-integer entry makes Int32.Parse throw a FormatException.
                _sum = _prevSum + (_weight * Int32.Parse(symbolTable.Select(CharacterFilter + _tcode.ToString() + FilterEnd)[0][ValueColumn].ToString()));

            }
            // The remainder, in the range 0 to 46, selects the row whose Value equals it. That
            // row's Character becomes the check character. For example, values 5, 10 and 2 with
            // weights 3, 2 and 1 give 37, so the row with value 37 is used.
            int _checkIndex = _sum % 47;
            localId = localId + symbolTable.Select(ValueFilter + _checkIndex.ToString() + FilterEnd)[0][CharacterColumn].ToString();




            _sum = 0;
            _t = 0;
            for (; _t < localId.Length; _t++) {
                int _prevSum = _sum;
                int _weight = kWeights[_t];
                char _tcode = localId[_t];
                _sum = _prevSum + (_weight * Int32.Parse(symbolTable.Select(CharacterFilter + _tcode.ToString() + FilterEnd)[0][ValueColumn].ToString()));

            }
            _checkIndex = _sum % 47;
            // localId already contains the first check character here, so the returned string is
            // the original data followed by both check characters.
            localId = localId + symbolTable.Select(ValueFilter + _checkIndex.ToString() + FilterEnd)[0][CharacterColumn].ToString();



            return localId;
        }

    }
}
