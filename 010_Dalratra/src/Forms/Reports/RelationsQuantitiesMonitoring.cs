/*
 * Builds and runs a bill-and-relations quantity report on top of FinalReport. FormReady triggers
 * LoadBills, which registers the bill search column, the check-box choices, the selectable fields,
 * the combo rows and the numeric defaults. ReportWillBeLoad triggers FillReport, which calls
 * getSQL to join fixed text fragments with pieces built from the current control state, reads the
 * result from the report data source and copies every row into ReportGrid. The condition and field
 * builders all read the same keys that LoadBills registered, so LoadBills must run before any
 * report load and the keys in both places must match.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Forms.Inherits;
using Dalratra.Controls;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public partial class RelationsQuantitiesMonitoring : FinalReport
    {
        /// <summary>
        /// InitializeComponent creates and places the controls declared in the designer part;
        /// LoadEnteries is then set to false once more after it.
        /// </summary>
        public RelationsQuantitiesMonitoring()
        {
            InitializeComponent();
            LoadEnteries = false;
        }

        #region Events
        /// <summary>
        /// Wired to FormReady in the designer code, so the one-time setup in LoadBills runs when
        /// the form is ready and not when it is constructed.
        /// </summary>
        private void RelationsQuantitiesMonitoring_Load(object sender, EventArgs e)
        {
            LoadBills();
        }

        /// <summary>
        /// Wired to ReportWillBeLoad; e.Cancel is never set, so the load always goes ahead once
        /// FillReport returns, and any exception from the query reaches the caller.
        /// </summary>
        private void RelationsQuantitiesMonitoring_ReportWillBeLoad(object sender, CancelEventArgs e)
        {
            FillReport();
        }

        /// <summary>
        /// Wired to BeforePrepare in the designer code; the handler has no body, so that event
        /// changes nothing in this form.
        /// </summary>
        private void RelationsQuantitiesMonitoring_BeforePrepare(object sender, EventArgs e)
        {
        }
        #endregion
        #region Functions
        /// <summary>
        /// Registers everything the report later reads by key; getBillsCondition,
        /// getOrdersCondition, getShowFields, getField and FillReport all look up the keys added
        /// here.
        /// </summary>
        private void LoadBills()
        {
            // A single search column over normal bills, 200 wide; getMainCondition walks the grid
            // rows and reads this column by the same key.
            Grd.AddSearchColumn(Strings.GetString2(312402), Strings.GetString2(187588), true, ICardType.NormalBills, 200, "");

            // Choices added to CheckBoxes are read back as booleans through this[key]; this pair
            // feeds case 3 of getBillsCondition, where only one of the two being checked narrows
            // the query.
            CheckBoxes.AddChoice(Strings.GetString2(130946), Strings.GetString2(381502), true);
            CheckBoxes.AddChoice(Strings.GetString2(130980), Strings.GetString2(381538), true);
            // Its default comes from the general database properties, read by the same key that
            // names the choice.
            CheckBoxes.AddChoice(Strings.GetString2(129522), Strings.GetString2(285596), DatabaseProperties.GeneralProperties.GetBoolean(Strings.GetString2(129522)));
            CheckBoxes.AddChoice(Strings.GetString2(129028), true, Translator.Term(Strings.GetString2(382268)) + Strings.GetString2(15314) + Translator.Term(Strings.GetString2(79622)));
            CheckBoxes.AddChoice(Strings.GetString2(129650), true, Translator.Term(Strings.GetString2(382306)) + Strings.GetString2(15314) + Translator.Term(Strings.GetString2(79622)));
            CheckBoxes.AddChoice(Strings.GetString2(415212), false, Translator.Term(Strings.GetString2(382348)) + Strings.GetString2(15314) + Translator.Term(Strings.GetString2(79622)));
            CheckBoxes.AddChoice(Strings.GetString2(810824), true, Translator.Term(Strings.GetString2(382268)) + Strings.GetString2(15314) + Translator.Term(Strings.GetString2(82474)));
            CheckBoxes.AddChoice(Strings.GetString2(810850), true, Translator.Term(Strings.GetString2(382306)) + Strings.GetString2(15314) + Translator.Term(Strings.GetString2(82474)));
            CheckBoxes.AddChoice(Strings.GetString2(810880), false, Translator.Term(Strings.GetString2(382348)) + Strings.GetString2(15314) + Translator.Term(Strings.GetString2(82474)));
            // This pair is read by getOrdersCondition; a sub-report is added only when exactly one
            // of the two is checked.
            CheckBoxes.AddChoice(Strings.GetString2(810912), Strings.GetString2(810952), true);
            CheckBoxes.AddChoice(Strings.GetString2(810994), Strings.GetString2(811040), true);

            // Fields added here are offered in ChkFields; their keys are checked by getShowFields,
            // getField and getSQL, and FillReport uses the same keys as ReportGrid column names.
            AddField("BillType", Strings.GetString2(66098), true);
            AddField(Strings.GetString2(25270), Strings.GetString2(31426), true);
            AddField(Strings.GetString2(31634), Strings.GetString2(567638), true, DatabaseProperties.ShortDateFormat);
            AddField(Strings.GetString2(90058), Strings.GetString2(90058), true);
            AddField(Strings.GetString2(25644), Strings.GetString2(25644), true);
            AddField(Strings.GetString2(26258), Strings.GetString2(26258), false);
            AddField(Strings.GetString2(284868), Strings.GetString2(79648), false);
            // These three take an extra false argument and a label built from translated terms;
            // getSQL reads two of their keys to switch between alternative fragments.
            AddField(Strings.GetString2(811090), Term(Strings.GetString2(82474)) + Strings.GetString2(11890) + Term(Strings.GetString2(31426)), false, false);
            AddField(Strings.GetString2(811128), Term(Strings.GetString2(82474)) + Strings.GetString2(11890) + Term(Strings.GetString2(567638)), false, false, DatabaseProperties.ShortDateFormat);
            AddField(Strings.GetString2(811162), Term(Strings.GetString2(82474)) + Strings.GetString2(11890) + Term(Strings.GetString2(66098)), false, false);
            AddField(Strings.GetString2(31742), Strings.GetString2(31742), false);
            AddField(Strings.GetString2(30210), Strings.GetString2(32698), false);
            AddField(Strings.GetString2(36596), Strings.GetString2(36596), false);
            AddField(Strings.GetString2(36484), Strings.GetString2(36484), false);
            AddField(Strings.GetString2(33522), Strings.GetString2(33522), false);
            AddField(Strings.GetString2(11760), Strings.GetString2(60344), false);
            AddField(Strings.GetString2(30010), Strings.GetString2(60188), false);
            AddField(Strings.GetString2(30060), Strings.GetString2(60032), false);
            AddField(Strings.GetString2(30110), Strings.GetString2(59876), false);
            AddField(Strings.GetString2(30160), Strings.GetString2(59720), false);
            // Quantity columns are shown with the database quantity format.
            AddField(Strings.GetString2(22378), Strings.GetString2(22378), true, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(79876), Strings.GetString2(79876), true, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(35076), Strings.GetString2(35076), true, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(811196), Strings.GetString2(79708), false, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(811230), Term(Strings.GetString2(79648)) + Strings.GetString2(15652) + Term(Strings.GetString2(79876)) + Strings.GetString2(15662), false, DatabaseProperties.QuantityFormat);
            AddField(Strings.GetString2(811276), Term(Strings.GetString2(79648)) + Strings.GetString2(15652) + Term(Strings.GetString2(35076)) + Strings.GetString2(15662), false, DatabaseProperties.QuantityFormat);
            // Called after all columns and fields are defined, so the grid starts its entry state
            // with the search column in place.
            Grd.NewRecord();

            // Combo rows pair an integer value with a translated text; getShowFields switches on
            // the value, treating -1 and 0 specially and every other value like -1.
            DataTable _table = new DataTable();
            _table.Columns.Add(Strings.GetString2(382176), typeof(int));
            _table.Columns.Add(Strings.GetString2(174788), typeof(string));
            _table.Rows.Add(new object[] { -1, Translator.Term(Strings.GetString2(420982)) });
            _table.Rows.Add(new object[] { 0, Translator.Term(Strings.GetString2(75656)) });
            _table.Rows.Add(new object[] { 1, Translator.Term(Strings.GetString2(78946)) });
            _table.Rows.Add(new object[] { 2, Translator.Term(Strings.GetString2(78970)) });
            _table.Rows.Add(new object[] { 3, Translator.Term(Strings.GetString2(78996)) });
            Cmb.LoadTable(_table, Strings.GetString2(174788), Strings.GetString2(382176));
            // Index 2 is the third row added, so the combo starts on value 1.
            Cmb.SelectedIndex = 2;

            // One stored number from the main data source, converted through double to decimal,
            // seeds both numeric boxes; getMainCondition adds each threshold only when its value
            // is above zero, so a stored 0 leaves both filters off.
            decimal _count = Convert.ToDecimal((double)Functions.GetNumber(Strings.GetString2(811312), DataAccessingType.Main));
            XtrDataNumeric1.Value = _count;
            XtrDataNumeric2.Value = _count;
        }

        /// <summary>
        /// Returns one FourStringsValues per optional field, in a fixed order. A checked field
        /// usually carries a table and column in Value1 and Value2; an unchecked one carries empty
        /// Value1 and Value2, its name in Value3 and a fixed fallback in Value4. getTitle turns
        /// each entry into text, and getCollectionName keeps this order in both passes.
        /// </summary>
        private List<FourStringsValues> getShowFields()
        {
            List<FourStringsValues> _Fields = new List<FourStringsValues>();

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(25644)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(21854), "", ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(21854), Strings.GetString2(4992)));

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(284868)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(27494), "", ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(27494), Strings.GetString2(4992)));

            // Here a checked field still leaves Value1 and Value2 empty and only swaps Value4, so
            // in the show pass getTitle returns nothing for it.
            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(30210)]))
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(30210), Strings.GetString2(811382)));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(30210), Strings.GetString2(4992)));

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(36596)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(480722), Strings.GetString2(36596), "", ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(36596), Strings.GetString2(4992)));

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(36484)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(480722), Strings.GetString2(36484), "", ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(36484), Strings.GetString2(4992)));

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(11760)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(11760), "", ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(11760), Strings.GetString2(4992)));

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(30010)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(30010), "", ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(30010), Strings.GetString2(4992)));

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(30060)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(30060), "", ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(30060), Strings.GetString2(4992)));

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(30110)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(30110), "", ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(30110), Strings.GetString2(4992)));

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(30160)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(30160), "", ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(30160), Strings.GetString2(4992)));

            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(31742)]))
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(31742), Strings.GetString2(811452)));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(31742), Strings.GetString2(4992)));

            // The checked entry fills Value2 and Value3 at once, so getTitle takes its first
            // branch when not showing and its second when showing.
            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(79876)]))
                _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(79848), Strings.GetString2(79876), ""));
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(79876), Strings.GetString2(4992)));

            // With the combo field checked, the selected combo value picks the entry: 0 uses a
            // different table and column, while -1 and every other value give the same entry.
            if (DBConvert.ParseBoolean(ChkFields[Strings.GetString2(26258)]))
                switch (Functions.CInt(Cmb.SelectedValue))
                {
                    case -1:
                        _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(26258), Strings.GetString2(811516), ""));
                        break;
                    case 0:
                        _Fields.Add(new FourStringsValues(Strings.GetString2(811532), Strings.GetString2(224200), Strings.GetString2(811516), ""));
                        break;
                    default:
                        _Fields.Add(new FourStringsValues(Strings.GetString2(178546), Strings.GetString2(26258), Strings.GetString2(811516), ""));
                        break;
                }
            else
                _Fields.Add(new FourStringsValues("", "", Strings.GetString2(811516), Functions.CString(Cmb.SelectedValue)));
            // The list is rebuilt on every call, so each use reflects the check boxes and combo as
            // they are at that moment.
            return _Fields;
        }

        /// <summary>
        /// Joins the getTitle result of each getShowFields entry, putting a separator before each
        /// non-empty title and skipping empty ones. With titles A, empty and B the result is
        /// separator+A+separator+B; with none it is empty. In the non-show pass unchecked entries
        /// still yield their fallback text, while in the show pass only checked ones appear.
        /// </summary>
        private string getCollectionName(bool tmpIsShow)
        {
            string _firstName = "";
            string _tmpName = "";

            foreach (FourStringsValues item in getShowFields())
            {
                _tmpName = getTitle(item.Value1, item.Value2, tmpIsShow, item.Value3, item.Value4);
                if (!Functions.NoText(_tmpName))
                    _firstName += Strings.GetString2(392176) + _tmpName;
            }

            return _firstName;
        }

        /// <summary>
        /// Runs a fixed statement first, then builds the query, opens a reader on the report data
        /// source and copies the results into ReportGrid.
        /// </summary>
        private void FillReport()
        {
            // Runs before getSQL and the reader, so anything it prepares is in place when the
            // query executes.
            Functions.ExcuteThis(Strings.GetString2(420082));
            string _SQL = getSQL();
            TBReader _tbr = Functions.GetTBReader(_SQL, DataAccessingType.Report);
            // Column 0 is the ReportGrid column key and column 1 the reader field name; every
            // reader name listed here must be exposed by the query text, whether or not the field
            // was checked.
            string[,] _columns =
            {
                { "BillType", Strings.GetString2(66242) },
                { Strings.GetString2(25270), Strings.GetString2(25270) },
                { Strings.GetString2(31634), Strings.GetString2(31634) },
                { Strings.GetString2(90058), Strings.GetString2(414852) },
                { Strings.GetString2(25644), Strings.GetString2(25644) },
                { Strings.GetString2(284868), Strings.GetString2(190836) },
                { Strings.GetString2(31742), Strings.GetString2(821866) },
                { Strings.GetString2(30210), Strings.GetString2(821888) },
                { Strings.GetString2(36596), Strings.GetString2(821920) },
                { Strings.GetString2(36484), Strings.GetString2(821946) },
                { Strings.GetString2(33522), Strings.GetString2(145942) },
                { Strings.GetString2(11760), Strings.GetString2(11760) },
                { Strings.GetString2(30010), Strings.GetString2(30010) },
                { Strings.GetString2(30060), Strings.GetString2(30060) },
                { Strings.GetString2(30110), Strings.GetString2(30110) },
                { Strings.GetString2(30160), Strings.GetString2(30160) },
                { Strings.GetString2(22378), Strings.GetString2(821970) },
                { Strings.GetString2(79876), Strings.GetString2(821994) },
                { Strings.GetString2(35076), Strings.GetString2(822034) },
                { Strings.GetString2(811196), Strings.GetString2(284896) },
                { Strings.GetString2(811230), Strings.GetString2(822066) },
                { Strings.GetString2(811276), Strings.GetString2(822126) },
                { Strings.GetString2(811090), Strings.GetString2(811090) },
                { Strings.GetString2(811128), Strings.GetString2(811128) },
                { Strings.GetString2(811162), Strings.GetString2(811162) },
                { Strings.GetString2(26258), Strings.GetString2(26258) }
            };

            // The grid is sized from the reader count before reading, so every CurrentRowIndex
            // used below addresses an existing row.
            ReportGrid.Details.Rows.Count = _tbr.Count;
            while (_tbr.Read())
            {
                // Every mapped column is copied for every row; the row position comes from the
                // reader, not from a local counter.
                for (int i = 0; i < _columns.GetLength(0); i++)
                    ReportGrid.Details.Cells[_tbr.CurrentRowIndex, _columns[i, 0]].Value = _tbr[_columns[i, 1]];
            }
        }
        #endregion
        #region getSQL

        /// <summary>
        /// The array order is the SQL text order: fixed fragments alternate with generated pieces.
        /// getSelectFields and getCollectionName are each called in both the false and true pass,
        /// and two ChkFields keys each switch two fragment pairs, so they stay consistent across
        /// the statement. Every generated piece is recomputed from the controls on each call.
        /// </summary>
        private string getSQL()
        {
            string _SQL = string.Concat(new string[]
            {
                Strings.GetString2(811964),
                getSelectFields(false),
                Strings.GetString2(814868),
                getCollectionName(false),
                Strings.GetString2(815938),
                getMainCondition(),
                Strings.GetString2(816576),
                getCollectionName(true),
                Strings.GetString2(816648),
                getCollectionName(false),
                DBConvert.ParseBoolean(ChkFields[Strings.GetString2(811090)]) ? Strings.GetString2(816932) : Strings.GetString2(816876),
                DBConvert.ParseBoolean(ChkFields[Strings.GetString2(811128)]) ? Strings.GetString2(817060) : Strings.GetString2(817008),
                Strings.GetString2(817128),
                getRelationsCondition(),
                Strings.GetString2(817860),
                getCollectionName(true),
                DBConvert.ParseBoolean(ChkFields[Strings.GetString2(811090)]) ? Strings.GetString2(817962) : "",
                DBConvert.ParseBoolean(ChkFields[Strings.GetString2(811128)]) ? Strings.GetString2(817996) : "",
                Strings.GetString2(818026),
                getSelectFields(true),
                Strings.GetString2(819870),
                getOrdersCondition(),
                Strings.GetString2(821684)
            });

            return _SQL;
        }

        /// <summary>
        /// Returns an optional condition for the chosen case, or an empty string when nothing
        /// applies or tmpCase is not 1 to 4.
        /// </summary>
        private string getBillsCondition(int tmpCase, string tmpField, string tmpValue)
        {
            string _Return = "";
            string _suffix = "";

            switch (tmpCase)
            {
                // Cases 1 and 2 share one body; case 2 only appends a suffix to the choice keys,
                // so the same three-choice logic runs against a second set.
                case 1:
                case 2:
                    if (tmpCase == 2)
                        _suffix = Strings.GetString2(811538);

                    // Equal booleans mean both or neither choice is checked, and then no
                    // restriction is added; for example, first checked and second unchecked gives
                    // tmpField plus the first comparison.
                    if (this[Strings.GetString2(129028) + _suffix] != this[Strings.GetString2(129650) + _suffix])
                    {
                        if (this[Strings.GetString2(129028) + _suffix])
                            _Return = tmpField + Strings.GetString2(130016);
                        else
                            _Return = tmpField + Strings.GetString2(130008);
                    }

                    // The third choice adds a clause on tmpValue, joined to any earlier clause
                    // with a connector so the two parts stay separate.
                    if (this[Strings.GetString2(415212) + _suffix])
                    {
                        if (!Functions.NoText(_Return))
                            _Return = _Return + Strings.GetString2(130158);
                        _Return = _Return + tmpValue + Strings.GetString2(811544);
                    }
                    break;
                case 3:
                    // Same rule as above for the case 3 pair: only one checked choice produces a
                    // condition.
                    if (this[Strings.GetString2(130946)] != this[Strings.GetString2(130980)])
                    {
                        if (this[Strings.GetString2(130946)])
                            _Return = Strings.GetString2(811572);
                        else
                            _Return = Strings.GetString2(811608);
                    }
                    break;
                case 4:
                    // Case 4 delegates to the base-class helper, which builds its text from the
                    // checked items under the given key.
                    _Return = GetCheckedCondition(Strings.GetString2(811644));
                    break;
            }

            return _Return;
        }

        /// <summary>
        /// Builds the main WHERE text. Non-empty bill values from the grid are joined with a
        /// connector, and a fixed fallback is used when no row has a value; the whole is wrapped,
        /// then the case 1, threshold, case 3, case 4 and search-box filters are appended in that
        /// order.
        /// </summary>
        private string getMainCondition()
        {
            string _condition = "";
            string _value = "";

            for (int i = 0; i < Grd.Rows.Count; i++)
            {
                _value = Functions.CString(Grd[Strings.GetString2(312402), i]);
                if (!Functions.NoText(_value))
                {
                    if (!Functions.NoText(_condition))
                        _condition = _condition + Strings.GetString2(130158);
                    // Single quotes are doubled so each value stays inside its quoted literal; for
                    // rows "A", "" and "B'C" this yields two terms, the second holding B''C.
                    _condition = _condition + Strings.GetString2(475408) + _value.Replace("'", "''") + Strings.GetString2(1378);
                }
            }

            if (Functions.NoText(_condition))
                _condition = Strings.GetString2(811672);
            _condition = Strings.GetString2(130170) + _condition + Strings.GetString2(8254);

            _value = getBillsCondition(1, Strings.GetString2(811682), Strings.GetString2(811702));
            if (!Functions.NoText(_value))
                _condition = _condition + Strings.GetString2(8702) + _value;

            // Thresholds are added only when positive and are formatted with a fixed format
            // string, so a zero value adds no clause.
            if (XtrDataNumeric2.Value > 0)
                _condition = _condition + Strings.GetString2(811732) + XtrDataNumeric2.Value.ToString(Strings.GetString2(10162));

            if (XtrDataNumeric1.Value > 0)
                _condition = _condition + Strings.GetString2(811774) + XtrDataNumeric1.Value.ToString(Strings.GetString2(10162));

            _value = getBillsCondition(3, "", "");
            if (!Functions.NoText(_value))
                _condition = _condition + Strings.GetString2(8702) + _value;

            _value = getBillsCondition(4, "", "");
            if (!Functions.NoText(_value))
                _condition = _condition + Strings.GetString2(8702) + _value;

            // Each search box adds a clause only when it has a value; the DatabaseValues helpers
            // build the clause text from the selected value and a column text.
            if (!BranchID.IsEmpty)
                _condition = _condition + Strings.GetString2(811816) + Functions.CString(BranchID.Value).Replace("'", "''") + Strings.GetString2(1378);

            if (!GatheringID.IsEmpty)
                _condition = _condition + Strings.GetString2(19388) + DatabaseValues.AgentsGroupCondition(GatheringID.Value, Strings.GetString2(811858)) + Strings.GetString2(8254);

            if (!ProjectID.IsEmpty)
                _condition = _condition + Strings.GetString2(19388) + DatabaseValues.CostCenterCondition(ProjectID.Value, Strings.GetString2(811382)) + Strings.GetString2(8254);

            if (!CostCenterID.IsEmpty)
                _condition = _condition + Strings.GetString2(19388) + DatabaseValues.ProjectsCondition(CostCenterID.Value, Strings.GetString2(811896)) + Strings.GetString2(8254);

            if (!AgentsGroupID.IsEmpty)
                _condition = _condition + Strings.GetString2(19388) + DatabaseValues.ProjectsCondition(AgentsGroupID.Value, Strings.GetString2(811918)) + Strings.GetString2(8254);

            return _condition;
        }

        /// <summary>
        /// Returns an empty string when no items are checked in that list, so the relations part
        /// then carries no extra condition; otherwise it wraps the joined items and appends the
        /// case 2 and case 3 bill conditions.
        /// </summary>
        private string getRelationsCondition()
        {
            string _condition = "";
            string _value = "";

            _condition = JoinCheckedItems(Strings.GetString2(811938));
            if (Functions.NoText(_condition))
                return "";

            _condition = Strings.GetString2(130170) + _condition + Strings.GetString2(8254);

            _value = getBillsCondition(2, Strings.GetString2(811682), Strings.GetString2(811702));
            if (!Functions.NoText(_value))
                _condition = _condition + Strings.GetString2(8702) + _value;

            _value = getBillsCondition(3, "", "");
            if (!Functions.NoText(_value))
                _condition = _condition + Strings.GetString2(8702) + _value;

            return _condition;
        }

        /// <summary>
        /// Adds a sub-report only when exactly one of the pair is checked; AddSubReport writes into
        /// _condition through ref, and both-or-neither returns an empty string.
        /// </summary>
        private string getOrdersCondition()
        {
            string _condition = "";

            if (this[Strings.GetString2(810912)] != this[Strings.GetString2(810994)])
            {
                // When the first choice is unchecked, the second is the checked one, and the first
                // sub-report key is used.
                if (!this[Strings.GetString2(810912)])
                    AddSubReport(Strings.GetString2(821764), ref _condition);
                else
                    AddSubReport(Strings.GetString2(821800), ref _condition);
            }

            return _condition;
        }
        #endregion
        #region Functions
        /// <summary>
        /// Turns one getShowFields entry into text. When not showing and Value3 has text, Value3 is
        /// prefixed and the result is Value4, or Value1 and Value2 joined when Value4 is empty;
        /// inside that branch tmpIsShow is false, so the first test of the condition holds.
        /// Otherwise a non-empty Value2 gives Value1 joined to it, unless Value2 contains a marker
        /// and is used alone.
        /// </summary>
        private string getTitle(string tmpValue1, string tmpValue2, bool tmpIsShow, string tmpValue3, string tmpValue4)
        {
            string _Return = "";

            if (!Functions.NoText(tmpValue3) && !tmpIsShow)
            {
                tmpValue3 = Strings.GetString2(8656) + tmpValue3;
                if (!tmpIsShow
                    || !Functions.IsEqualString(tmpValue4, Strings.GetString2(4992))
                    && !Functions.IsEqualString(tmpValue4, Strings.GetString2(31510))
                    && !Functions.IsEqualString(tmpValue4, Strings.GetString2(74660))
                    && !Functions.IsEqualString(tmpValue4, Strings.GetString2(74550)))
                    _Return = Strings.GetString2(5004) + Functions.IsEmpty(tmpValue4, tmpValue1 + Strings.GetString2(8414) + tmpValue2);
            }
            else if (!Functions.NoText(tmpValue2))
            {
                _Return = Strings.GetString2(5004) + (tmpValue2.Contains(Strings.GetString2(1402)) ? "" : tmpValue1 + Strings.GetString2(8414)) + tmpValue2;
            }

            // Only the non-show pass appends the prefixed Value3, so unchecked entries contribute
            // their fallback plus name there and nothing in the show pass.
            if (!tmpIsShow)
                _Return = _Return + tmpValue3;
            return _Return;
        }

        /// <summary>
        /// Uses the default table for fields that have no table of their own.
        /// </summary>
        private string getField(string tmpName, string tmpField, bool tmpIsShow)
        {
            return getField(tmpName, tmpField, tmpIsShow, Strings.GetString2(178546));
        }

        /// <summary>
        /// Concatenates getField for each column in a fixed order; in the show pass only checked
        /// fields appear, and in the other pass unchecked ones add a fallback expression. An empty
        /// field key means the column name itself is checked in ChkFields.
        /// </summary>
        private string getSelectFields(bool tmpIsShow)
        {
            return string.Concat(new string[]
            {
                getField(Strings.GetString2(66076), Strings.GetString2(25270), tmpIsShow),
                getField(Strings.GetString2(21854), Strings.GetString2(25644), tmpIsShow),
                getField(Strings.GetString2(173672), Strings.GetString2(90058), tmpIsShow, Strings.GetString2(821838)),
                getField(Strings.GetString2(29764), Strings.GetString2(33522), tmpIsShow, Strings.GetString2(480722)),
                getField(Strings.GetString2(31634), "", tmpIsShow, Strings.GetString2(480722)),
                getField(Strings.GetString2(79876), Strings.GetString2(79876), tmpIsShow),
                getField(Strings.GetString2(27494), Strings.GetString2(284868), tmpIsShow),
                getField(Strings.GetString2(30210), "", tmpIsShow),
                getField(Strings.GetString2(36596), "", tmpIsShow),
                getField(Strings.GetString2(36484), "", tmpIsShow),
                getField(Strings.GetString2(11760), "", tmpIsShow),
                getField(Strings.GetString2(30010), "", tmpIsShow),
                getField(Strings.GetString2(30060), "", tmpIsShow),
                getField(Strings.GetString2(30110), "", tmpIsShow),
                getField(Strings.GetString2(30160), "", tmpIsShow),
                getField(Strings.GetString2(31742), "", tmpIsShow)
            });
        }

        /// <summary>
        /// Passes no alternative keys, so only the field's own key decides whether it is checked.
        /// </summary>
        private string getField(string tmpName, string tmpField, bool tmpIsShow, string tmpTable)
        {
            return getField(tmpName, tmpField, tmpIsShow, tmpTable, null);
        }

        /// <summary>
        /// The ChkFields key is tmpField, or tmpName when tmpField is empty; alternative keys are
        /// tried in order and the first checked one stops the search. A checked field gives prefix
        /// + table + separator + name; an unchecked field gives a fallback prefix + name when not
        /// showing, and an empty string when showing.
        /// </summary>
        private string getField(string tmpName, string tmpField, bool tmpIsShow, string tmpTable, string[] tmpAlternatives)
        {
            string _Return = "";
            string _field = Functions.IsEmpty(tmpField, tmpName);
            bool _isChecked = DBConvert.ParseBoolean(ChkFields[_field]);

            if (!_isChecked && tmpAlternatives != null)
            {
                foreach (string _alternative in tmpAlternatives)
                {
                    _isChecked = DBConvert.ParseBoolean(ChkFields[_alternative]);
                    if (_isChecked)
                        break;
                }
            }

            if (_isChecked)
                _Return = Strings.GetString2(5004) + tmpTable + Strings.GetString2(8414) + tmpName;
            else if (!tmpIsShow)
                _Return = Strings.GetString2(821844) + tmpName;

            return _Return;
        }
        #endregion
    }
}
