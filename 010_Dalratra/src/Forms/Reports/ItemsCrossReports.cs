/*
 * Builds a cross-tab report on a grid, where each reader row key becomes a grid row and each
 * distinct value of the cross field becomes a block of three columns. The checked print option
 * picks the query, the header and cross fields, and any extra value columns. PrepareReport resets
 * the columns, lists and fields that DoReport depends on, so it must run before any rows are read.
 * A timer then feeds one reader row into the grid per tick. After the reader is exhausted, two
 * more ticks optionally add a balance block and arrange the rows into a card hierarchy, and a
 * third tick stops the timer. fieldsValues links these steps: it collects every cross key seen,
 * and the balance and hierarchy steps total over it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;

using Strings = StringTable.StringTable;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Reports
{
    public class ItemsCrossReports : FinalReport
    {
        /// <summary>
        /// There are thirteen choices in the print-option dropdown. GetReprotType tests only
        /// rdbtnType1 to rdbtnType12, so rdbtnType0 works as the fallback type 0.
        /// </summary>
        private ObdavoToggleButton rdbtnType0;
        private ObdavoToggleButton rdbtnType1;
        private ObdavoToggleButton rdbtnType2;
        private ObdavoToggleButton rdbtnType3;
        private ObdavoToggleButton rdbtnType4;
        private ObdavoToggleButton rdbtnType5;
        private ObdavoToggleButton rdbtnType6;
        private ObdavoToggleButton rdbtnType7;
        private ObdavoToggleButton rdbtnType8;
        private ObdavoToggleButton rdbtnType9;
        private ObdavoToggleButton rdbtnType10;
        private ObdavoToggleButton rdbtnType11;
        private ObdavoToggleButton rdbtnType12;

        /// <summary>
        /// Holds the current query result. DoReport advances it by one row per tick.
        /// </summary>
        private TBReader tbReader;
        /// <summary>
        /// Created once, on the first load that returns rows, and reused after that. PrepareReport,
        /// the last DoReport phase and FormClosed all stop it.
        /// </summary>
        private System.Windows.Forms.Timer tReport;
        /// <summary>
        /// Translated text placed in the 7000 column when the reader's value for that column is
        /// null.
        /// </summary>
        private string filterText;
        /// <summary>
        /// Phase counter used once the reader runs out: 0 runs the balance step, 1 runs the
        /// hierarchy step, and any later tick stops the timer.
        /// </summary>
        private int retryCount;
        /// <summary>
        /// Captures the form text on the first GetReportTitle call. It is returned whenever no
        /// print option is checked.
        /// </summary>
        private string defaultTitle;
        /// <summary>
        /// Names the reader column whose value labels the second header row of a newly created
        /// cross block.
        /// </summary>
        private string headerField;
        /// <summary>
        /// Names the reader column whose value picks the cross block, and so the column group, that
        /// a row's values go into.
        /// </summary>
        private string crossField;
        /// <summary>
        /// Holds one spec per column inside each cross block. Value1 is the column key suffix,
        /// Value2 the header text, Value3 the format and Value4 the reader column to copy.
        /// </summary>
        private List<FourStringsValues> crossValues;
        /// <summary>
        /// Lists the keys of plain per-row columns. DoReport copies each from the reader column
        /// with the same name.
        /// </summary>
        private List<string> valueFields;
        /// <summary>
        /// Lists the distinct cross keys of the current load in first-seen order. It can hold an
        /// empty string when the cross field value is empty.
        /// </summary>
        private List<string> fieldsValues;
        /// <summary>
        /// While true, PrepareCrossValues records new cross keys in fieldsValues. KWriteBalance
        /// turns it off around its own calls.
        /// </summary>
        private bool restart;
        // Reset with the other fields in the constructor; nothing reads it.
        private string ReportNameKey;

        private IContainer components;
        private XtrSearchData secondCodeX;
        private XtrSearchData mainCodeX;
        private XtrSearchData mainNameX;
        private ObdavoLabel lbSelectFields;
        private ObdavoDropDownButton rbtnPrintOption;
        private ObdavoLabel lbPrnTypes;
        private ObdavoLabel lbEmployees;
        private XtrSearchData agentCardX;

        /// <summary>
        /// InitializeComponent creates the controls, so it runs before any field reset. The reset
        /// values make the first load create its timer and lists lazily.
        /// </summary>
        public ItemsCrossReports()
             : base()
        {
            InitializeComponent();
            
            SetConstraintsTables();

            ReportNameKey = "";

            tbReader = null;
            tReport = null;

            filterText = "";
            retryCount = 0;
            defaultTitle = "";
            headerField = "";
            crossField = "";

            crossValues = null;
            valueFields = null;
            fieldsValues = null;
            restart = true;
            components = null;
        }

        #region Load Report

        /// <summary>
        /// AddReportFields must run first because it creates the toggle buttons that PrepareReport
        /// reads through GetReprotType. The check handler is attached only after the columns and
        /// fields exist.
        /// </summary>
        private void ItemsCrossReports_FormReady(object sender, EventArgs e)
        {
            AddReportFields();
            PrepareReport();
            ChkFields.ItemChecked += ChkFields_ItemChecked;
        }

        /// <summary>
        /// Shows or hides every column whose key ends with the separator plus the item name,
        /// ignoring case. One checkbox therefore toggles that field in every cross block; for item
        /// X it toggles both "A"+separator+"X" and "B"+separator+"X".
        /// </summary>
        private void ChkFields_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            string name = e.Item.Name.ToUpper();
            foreach (iGCol col in ReportGrid.Details.Cols)
            {
                if (col.Key.ToUpper().EndsWith(Strings.GetString2(8414) + name))
                    col.Visible = e.Item.Checked;
            }
        }

        /// <summary>
        /// Adds the fixed 7000 column, whose first header cell spans both header rows, then the
        /// option checkboxes, then the thirteen print-option toggles. Each toggle is wired to
        /// OnReportTypeChange.
        /// </summary>
        private void AddReportFields()
        {
            AddField(Strings.GetString2(7000), true);
            ReportGrid.Details.Header.Cells[0, Strings.GetString2(7000)].SpanRows = 2;
            ReportGrid.Details.Header.Cells[0, Strings.GetString2(7000)].TextAlign = iGContentAlignment.MiddleCenter;
            ReportGrid.Details.Header.Cells[1, Strings.GetString2(7000)].TextAlign = iGContentAlignment.MiddleCenter;

            // DoReport reads the 24972 choice to gate the balance phase and the 678604 choice to
            // gate the hierarchy phase. Both start unchecked.
            CheckBoxes.AddChoice(Strings.GetString2(129028), Translator.Term(Strings.GetString2(382268)), true);
            CheckBoxes.AddChoice(Strings.GetString2(129650), Translator.Term(Strings.GetString2(382306)), false);
            CheckBoxes.AddChoice(Strings.GetString2(285846), Strings.GetString2(285914), false);
            CheckBoxes.AddChoice(Strings.GetString2(678604), Strings.GetString2(678624), false);
            CheckBoxes.AddChoice(Strings.GetString2(24972), Strings.GetString2(63316), false);

            rdbtnType0 = rbtnPrintOption.AddChoice(Strings.GetString2(678646), Term(Strings.GetString2(678676)));
            rdbtnType0.Click += OnReportTypeChange;
            rdbtnType1 = rbtnPrintOption.AddChoice(Strings.GetString2(678710), Term(Strings.GetString2(678738)));
            rdbtnType1.Click += OnReportTypeChange;
            rdbtnType2 = rbtnPrintOption.AddChoice(Strings.GetString2(678770), Term(Strings.GetString2(678800)));
            rdbtnType2.Click += OnReportTypeChange;
            rdbtnType3 = rbtnPrintOption.AddChoice(Strings.GetString2(678834), Term(Strings.GetString2(678874)));
            rdbtnType3.Click += OnReportTypeChange;
            rdbtnType4 = rbtnPrintOption.AddChoice(Strings.GetString2(678920), Term(Strings.GetString2(678954)));
            rdbtnType4.Click += OnReportTypeChange;
            rdbtnType5 = rbtnPrintOption.AddChoice(Strings.GetString2(678992), Term(Strings.GetString2(679026)));
            rdbtnType5.Click += OnReportTypeChange;
            rdbtnType6 = rbtnPrintOption.AddChoice(Strings.GetString2(679064), Term(Strings.GetString2(679096)));
            rdbtnType6.Click += OnReportTypeChange;
            rdbtnType7 = rbtnPrintOption.AddChoice(Strings.GetString2(679132), Term(Strings.GetString2(679162)));
            rdbtnType7.Click += OnReportTypeChange;
            rdbtnType8 = rbtnPrintOption.AddChoice(Strings.GetString2(679196), Term(Strings.GetString2(679228)));
            rdbtnType8.Click += OnReportTypeChange;
            rdbtnType9 = rbtnPrintOption.AddChoice(Strings.GetString2(679264), Term(Strings.GetString2(679298)));
            rdbtnType9.Click += OnReportTypeChange;
            rdbtnType10 = rbtnPrintOption.AddChoice(Strings.GetString2(679342), Term(Strings.GetString2(679388)));
            rdbtnType10.Click += OnReportTypeChange;
            rdbtnType11 = rbtnPrintOption.AddChoice(Strings.GetString2(679436), Term(Strings.GetString2(679476)));
            rdbtnType11.Click += OnReportTypeChange;
            rdbtnType12 = rbtnPrintOption.AddChoice(Strings.GetString2(679516), Term(Strings.GetString2(679556)));
            rdbtnType12.Click += OnReportTypeChange;
        }

        /// <summary>
        /// Rebuilds the column layout and clears the rows straight away. No query runs here; data
        /// returns only on the next ReportWillBeLoad.
        /// </summary>
        void OnReportTypeChange(object sender, EventArgs e)
        {
            this.PrepareReport();
        }

        #endregion

        #region Visualize Report

        /// <summary>
        /// Tests the toggles from 1 upward and returns the first checked one. It returns 0 both
        /// when rdbtnType0 is checked and when nothing is checked.
        /// </summary>
        private int GetReprotType()
        {
            if (rdbtnType1.IsChecked) return 1;
            if (rdbtnType2.IsChecked) return 2;
            if (rdbtnType3.IsChecked) return 3;
            if (rdbtnType4.IsChecked) return 4;
            if (rdbtnType5.IsChecked) return 5;
            if (rdbtnType6.IsChecked) return 6;
            if (rdbtnType7.IsChecked) return 7;
            if (rdbtnType8.IsChecked) return 8;
            if (rdbtnType9.IsChecked) return 9;
            if (rdbtnType10.IsChecked) return 10;
            if (rdbtnType11.IsChecked) return 11;
            if (rdbtnType12.IsChecked) return 12;

            return 0;

        }

        private void ItemsCrossReports_ReportWillBeLoad(object sender, CancelEventArgs e)
        {
            LoadReport();
        }

        /// <summary>
        /// PrepareReport runs first so the query's rows land in freshly reset columns and lists.
        /// When the query returns no rows, the grid stays empty and no timer starts.
        /// </summary>
        private void LoadReport()
        {
            PrepareReport();
            Functions.ExcuteThis(Strings.GetString2(420082));
            string q = "";
            // Type 0 and any unmatched value fall through to DefaultQuery.
            switch (GetReprotType())
            {
                case 1: q = Type1Query();
                    break;
                case 2: q = Type2Query();
                    break;
                case 3: q = Type3Query();
                    break;
                case 4: q = Type4Query();
                    break;
                case 5: q = Type5Query();
                    break;
                case 6: q = Type6Query();
                    break;
                case 7: q = Type7Query();
                    break;
                case 8: q = Type8Query();
                    break;
                case 9: q = Type9Query();
                    break;
                case 10: q = Type10Query();
                    break;
                case 11: q = Type11Query();
                    break;
                case 12: q = Type12Query();
                    break;
                default: q = DefaultQuery();
                    break;
            }
            // The query runs against the current company's data.
            tbReader = Functions.GetTBReader(q, DataAccessingType.CurrentCompany);
            if (tbReader.Count > 0) ReadFirstTable();
        }

        /// <summary>
        /// Sets the progress bar maximum to the row count so that each DoReport tick adds one.
        /// Resets retryCount so the post-read phases run again, and clears fieldsValues so cross
        /// keys from an earlier load do not carry over.
        /// </summary>
        private void ReadFirstTable()
        {
            filterText = Term(Strings.GetString2(12122));
            LoadingProgressBar.Maximum = tbReader.Count;
            LoadingProgressBar.Value = 0;
            LoadingProgressBar.Visible = true;
            retryCount = 0;

            // The Tick handler is attached only when the timer is created, so repeated loads do
            // not stack handlers.
            if (tReport == null)
            {
                tReport = new System.Windows.Forms.Timer();
                // Reading one row every 10 ms keeps the form responsive; a 500-row result takes at
                // least 503 ticks.
                tReport.Interval = 10;
                tReport.Tick += DoReport;
            }

            if (fieldsValues == null) fieldsValues = new List<string>();
            else fieldsValues.Clear();
            tReport.Start();
        }

        /// <summary>
        /// On each tick that reads a row, writes the 7000 value and every valueFields column into
        /// the grid row keyed by the 567500 column. It then places each crossValues spec's reader
        /// column into this row's block for the current crossField value. Once Read fails, each
        /// later tick moves through one phase.
        /// </summary>
        private void DoReport(object sender, EventArgs e)
        {
            if (tbReader.Read())
            {
                AddValues(tbReader.GetString(Strings.GetString2(567500)), Strings.GetString2(7000),
                          Functions.IsNull(tbReader[Strings.GetString2(7000)], filterText));
                foreach (string field in valueFields)
                {
                    AddValues(tbReader.GetString(Strings.GetString2(567500)), field, tbReader[field]);
                }

                foreach (FourStringsValues item in crossValues)
                {
                    // An empty row key is replaced with 699622 here, as AddValues does, so the
                    // cross values land on the same grid row as the plain values.
                    PrepareCrossValues(Functions.IsEmpty(tbReader.GetString(Strings.GetString2(567500)), Strings.GetString2(699622)), item.Value1,
                          tbReader.GetString(crossField), tbReader[item.Value4], tbReader);
                }

                LoadingProgressBar.Value += 1;
            }
            else if (retryCount == 0)
            {
                if (this[Strings.GetString2(24972)]) KWriteBalance();
                retryCount++;
            }
            else if (retryCount == 1)
            {
                // The hierarchy step runs after the balance step, so its parent totals also cover
                // the balance block that has been added to fieldsValues.
                if (this[Strings.GetString2(678604)]) BuildResultGrid();
                retryCount++;
            }
            else
            {
                tReport.Stop();
                LoadingProgressBar.Visible = false;
            }
        }

        /// <summary>
        /// Builds one in-memory row per grid row. Across all recorded cross blocks, that row holds
        /// the sum of the cells with the 679646 suffix, the sum of the cells with the 679658
        /// suffix, and the earliest date in the cells with the 679674 suffix. These totals are then
        /// written into a new block keyed 236308. For example, a row with block A holding 2 and 10
        /// and block B holding 3 and 5 gets 5 and 15 in the balance block.
        /// </summary>
        private void KWriteBalance()
        {
            TBReader tBReaderBalance = new TBReader();
            tBReaderBalance.Columns.Add(Strings.GetString2(5704));
            tBReaderBalance.Columns.Add(Strings.GetString2(679596));
            tBReaderBalance.Columns.Add(Strings.GetString2(679616));
            tBReaderBalance.Columns.Add(Strings.GetString2(11838));
            // The date column is typed object so it can take whatever value the grid cell holds,
            // including a DateTime.
            tBReaderBalance.Columns.Add(Strings.GetString2(679626), typeof(object));
            string balance = Term(Strings.GetString2(236308));
            foreach (iGRow row in ReportGrid.Details.Rows)
            {
                DataRow newRow = tBReaderBalance.NewRow();
                foreach (string field in fieldsValues)
                {
                    // Keys of length 0 or 1 are skipped. This includes the empty cross key that
                    // PrepareCrossValues records.
                    if (field.Length > 1)
                    {
                        newRow[Strings.GetString2(5704)] = row.Key;
                        newRow[Strings.GetString2(679596)] = balance;
                        newRow[Strings.GetString2(679616)] = Functions.CNumber(newRow[Strings.GetString2(679616)]) + Functions.CNumber(row.Cells[field + Strings.GetString2(679646)].Value);
                        newRow[Strings.GetString2(11838)] = Functions.CNumber(newRow[Strings.GetString2(11838)]) + Functions.CNumber(row.Cells[field + Strings.GetString2(679658)].Value);
                        object rowDate = newRow[Strings.GetString2(679626)];
                        object cellDate = row.Cells[field + Strings.GetString2(679674)].Value;
                        // Keeps the earliest date. The cell's value is copied when nothing is
                        // stored yet, or when both values are DateTime and the stored one is
                        // later.
                        if (Functions.NoText(rowDate) || rowDate is DateTime && cellDate is DateTime && (DateTime)rowDate > (DateTime)cellDate)
                            newRow[Strings.GetString2(679626)] = cellDate;
                    }
                }
                tBReaderBalance.Rows.Add(newRow);
            }
            // With restart off, these calls do not record 236308 themselves. It is appended once
            // below, even when the grid had no rows.
            restart = false;
            while (tBReaderBalance.Read())
            {
                // The reader passed in is this in-memory table. When headerField is 679596, the
                // new block's header becomes the translated balance text stored in that column.
                PrepareCrossValues(tBReaderBalance.GetString(Strings.GetString2(5704)), Strings.GetString2(679616), Strings.GetString2(236308),
                          tBReaderBalance.GetDouble(Strings.GetString2(679616)), tBReaderBalance);
                PrepareCrossValues(tBReaderBalance.GetString(Strings.GetString2(5704)), Strings.GetString2(11838), Strings.GetString2(236308),
                          tBReaderBalance.GetDouble(Strings.GetString2(11838)), tBReaderBalance);
                PrepareCrossValues(tBReaderBalance.GetString(Strings.GetString2(5704)), Strings.GetString2(679626), Strings.GetString2(236308),
                          tBReaderBalance.GetDate(Strings.GetString2(679626)), tBReaderBalance);
            }
            restart = true;
            // Adding the balance key lets the later hierarchy step total the balance block along
            // with the other blocks.
            fieldsValues.Add(Strings.GetString2(236308));
        }

        /// <summary>
        /// Stops any running load, clears all rows, and trims the columns and field checkboxes back
        /// to the 7000 entry. It then rebuilds the three block column specs and sets headerField,
        /// crossField and the hidden value columns for the chosen type. Types 2 to 5 add ten value
        /// columns, type 0 adds two, and types 1 and 6 to 12 add none.
        /// </summary>
        private void PrepareReport()
        {
            LoadingProgressBar.Visible = false;
            ReportGrid.Details.Rows.Clear();
            if (tReport != null) tReport.Stop();

            // Removes from the end so the index of the 7000 column stays valid. Columns before it
            // are kept.
            int index = ReportGrid.Details.Cols[Strings.GetString2(7000)].Index;
            while (ReportGrid.Details.Cols.Count > index + 1)
                ReportGrid.Details.Cols.RemoveAt(ReportGrid.Details.Cols.Count - 1);
            index = ChkFields.Items.IndexOfKey(Strings.GetString2(7000));
            while (ChkFields.Items.Count > index + 1)
                ChkFields.Items.RemoveAt(ChkFields.Items.Count - 1);

            if (crossValues == null) crossValues = new List<FourStringsValues>();
            else crossValues.Clear();
            if (valueFields == null) valueFields = new List<string>();
            else valueFields.Clear();

            this.Text = GetReportTitle();

            // The order of these three specs sets the column order inside every block. Their count
            // sets how many columns the block header spans.
            crossValues.Add(new FourStringsValues(Strings.GetString2(679616), Term(Strings.GetString2(22378)), DatabaseProperties.QuantityFormat, Strings.GetString2(22378)));
            crossValues.Add(new FourStringsValues(Strings.GetString2(11838), Term(Strings.GetString2(11838)), DatabaseProperties.ValuesFormat, Strings.GetString2(679696)));
            crossValues.Add(new FourStringsValues(Strings.GetString2(679626), Term(Strings.GetString2(679724)), DatabaseProperties.ShortDateFormat, Strings.GetString2(679626)));

            switch (GetReprotType())
            {
                case 1:
                    headerField = Strings.GetString2(25644);
                    crossField = Strings.GetString2(21854);
                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                    headerField = Strings.GetString2(679596);
                    crossField = Strings.GetString2(679770);
                    AddValueField(Strings.GetString2(427792), Strings.GetString2(49460), false);
                    AddValueField(Strings.GetString2(49440), Strings.GetString2(49482), false);
                    AddValueField(Strings.GetString2(414852), Strings.GetString2(90058), false);
                    AddValueField(Strings.GetString2(380986), Strings.GetString2(381008), false);
                    AddValueField(Strings.GetString2(45230), Strings.GetString2(381032), false);
                    AddValueField(Strings.GetString2(19232), Strings.GetString2(19254), false);
                    AddValueField(Strings.GetString2(146286), Strings.GetString2(146286), false);
                    AddValueField(Strings.GetString2(173422), Strings.GetString2(173422), false);
                    AddValueField(Strings.GetString2(173546), Strings.GetString2(173546), false);
                    AddValueField(Strings.GetString2(173330), Strings.GetString2(173330), false);
                    break;
                case 6:
                case 7:
                case 8:
                case 9:
                case 10:
                case 11:
                case 12:
                    headerField = Strings.GetString2(679596);
                    crossField = Strings.GetString2(679770);
                    break;
                case 0:
                    headerField = Strings.GetString2(145942);
                    crossField = Strings.GetString2(29764);
                    AddValueField(Strings.GetString2(427792), Strings.GetString2(49460), false);
                    AddValueField(Strings.GetString2(49440), Strings.GetString2(49482), false);
                    break;
            }
        }

        /// <summary>
        /// Caches the form text on the first call, because PrepareReport later overwrites Text with
        /// this method's result. Returns the text of the first checked button in popup order.
        /// </summary>
        private string GetReportTitle()
        {
            if (Functions.NoText(defaultTitle)) defaultTitle = this.Text;
            foreach (ObdavoToggleButton button in rbtnPrintOption.MyPopup.Items)
            {
                if (button.IsChecked) return button.Text;
            }
            return defaultTitle;
        }

        /// <summary>
        /// Maps the report type to the card type used by the hierarchy query. Types 1 and 6 give
        /// agent cards, types 8 to 12 give item groups, and 0, 2 to 5 and 7 give items.
        /// </summary>
        private ICardType GetCardType()
        {
            switch (GetReprotType())
            {
                case 1:
                    return ICardType.AgentsCards;
                case 2:
                    return ICardType.Items;
                case 3:
                    return ICardType.Items;
                case 4:
                    return ICardType.Items;
                case 5:
                    return ICardType.Items;
                case 6:
                    return ICardType.AgentsCards;
                case 7:
                    return ICardType.Items;
                case 8:
                    return ICardType.ItemsGroups;
                case 9:
                    return ICardType.ItemsGroups;
                case 10:
                    return ICardType.ItemsGroups;
                case 11:
                    return ICardType.ItemsGroups;
                case 12:
                    return ICardType.ItemsGroups;
                default:
                    return ICardType.Items;
            }
        }

        /// <summary>
        /// Adds a plain column whose first header cell spans both header rows. Registering the key
        /// in valueFields makes DoReport fill it from the reader column with the same name.
        /// </summary>
        private void AddValueField(string key, string text, bool visible)
        {
            AddField(key, text, visible);
            ReportGrid.Details.Header.Cells[0, key].SpanRows = 2;
            ReportGrid.Details.Header.Cells[0, key].TextAlign = iGContentAlignment.MiddleCenter;
            ReportGrid.Details.Header.Cells[1, key].TextAlign = iGContentAlignment.MiddleCenter;
            valueFields.Add(key);
        }

        /// <summary>
        /// Each TypeNQuery method joins a fixed head, the shared BuildWhere conditions and a fixed
        /// tail. Only the head and tail differ between types.
        /// </summary>
        private string Type8Query()
        {
            return string.Concat(Strings.GetString2(679792), BuildWhere(), Strings.GetString2(681018));
        }

        private string Type9Query()
        {
            return string.Concat(Strings.GetString2(681196), BuildWhere(), Strings.GetString2(682286));
        }

        private string Type10Query()
        {
            return string.Concat(Strings.GetString2(682482), BuildWhere(), Strings.GetString2(683666));
        }

        private string Type11Query()
        {
            return string.Concat(Strings.GetString2(683900), BuildWhere(), Strings.GetString2(685048));
        }

        private string Type12Query()
        {
            return string.Concat(Strings.GetString2(685264), BuildWhere(), Strings.GetString2(686400));
        }

        private string DefaultQuery()
        {
            return string.Concat(Strings.GetString2(686610), BuildWhere(), Strings.GetString2(687692));
        }

        private string Type7Query()
        {
            return string.Concat(Strings.GetString2(687904), BuildWhere(), Strings.GetString2(689152));
        }

        private string Type2Query()
        {
            return string.Concat(Strings.GetString2(689340), BuildWhere(), Strings.GetString2(690704));
        }

        private string Type3Query()
        {
            return string.Concat(Strings.GetString2(691106), BuildWhere(), Strings.GetString2(692580));
        }

        private string Type4Query()
        {
            return string.Concat(Strings.GetString2(693032), BuildWhere(), Strings.GetString2(694514));
        }

        private string Type5Query()
        {
            return string.Concat(Strings.GetString2(694946), BuildWhere(), Strings.GetString2(696416));
        }

        private string Type1Query()
        {
            return string.Concat(Strings.GetString2(696842), BuildWhere(), Strings.GetString2(697926));
        }

        private string Type6Query()
        {
            return string.Concat(Strings.GetString2(698128), BuildWhere(), Strings.GetString2(699260));
        }

        /// <summary>
        /// Always starts with the clause for the checked 380092 items. Each later clause is
        /// appended only when its input is set. A date counts as set only above 10, so an unset or
        /// zero date adds nothing.
        /// </summary>
        private string BuildWhere()
        {
            string condition = "";
            string items = JoinCheckedItems(Strings.GetString2(380092));
            condition = string.Concat(Strings.GetString2(130170), items, Strings.GetString2(8254));
            if (FromDate2.DateValue > 10d)
                condition = string.Concat(condition, Strings.GetString2(699460), FromDate2.DateValue.ToString(), Strings.GetString2(8254));
            if (ClosingDate.DateValue > 10d)
                condition = string.Concat(condition, Strings.GetString2(699500), (ClosingDate.DateValue + 1d).ToString(), Strings.GetString2(8254));
            items = BuildCondition(Strings.GetString2(36914));
            if (!Functions.NoText(items))
                condition = string.Concat(condition, Strings.GetString2(19388), items, Strings.GetString2(8254));
            if (!mainNameX.IsEmpty)
                condition = string.Concat(condition, Strings.GetString2(19388), DatabaseValues.GroupCondition(mainNameX.Value, Strings.GetString2(173672)), Strings.GetString2(8254));
            // Free-text code and agent values go through SqlText before being placed between the
            // quote-bearing pieces.
            if (!mainCodeX.IsEmpty)
                condition = string.Concat(condition, Strings.GetString2(699538), SqlText(mainCodeX.Value), Strings.GetString2(2094));
            if (!agentCardX.IsEmpty)
                condition = string.Concat(condition, Strings.GetString2(699582), SqlText(agentCardX.Value), Strings.GetString2(2094));
            if (!secondCodeX.IsEmpty)
                condition = string.Concat(condition, Strings.GetString2(19388), DatabaseValues.AgentsGroupCondition(secondCodeX.Value, Strings.GetString2(145844)), Strings.GetString2(8254));
            return condition;
        }

        /// <summary>
        /// Doubles every single quote, so O'Neil becomes O''Neil. Null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Creates the grid row the first time a key appears, so reader rows that share a key merge
        /// into one grid row. A later value overwrites an earlier one in the same column.
        /// </summary>
        private void AddValues(string rowKey, string colKey, object value)
        {
            if (rowKey.Length == 0)
            {
                rowKey = Strings.GetString2(699622);
            }
            if (!ReportGrid.Details.Rows.KeyExists(rowKey))
            {
                ReportGrid.Details.Rows.Add().Key = rowKey;
            }
            ReportGrid.Details.Cells[rowKey, colKey].Value = value;
        }

        /// <summary>
        /// Does nothing for an empty row key. The first value for a new cross key creates that
        /// key's whole block: one column for each crossValues spec, plus a second-row header
        /// spanning them. Later values find the existing column. For example, crossKey K with
        /// valueKey v1 adds the columns K+separator+v1, K+separator+v2 and K+separator+v3.
        /// </summary>
        private void PrepareCrossValues(string rowKey, string valueKey, string crossKey, object value, TBReader reader)
        {
            if (Functions.NoText(rowKey)) return;
            if (restart && fieldsValues.IndexOf(crossKey) < 0) fieldsValues.Add(crossKey);
            string colKey = "";
            if (crossKey.Length == 0) colKey = string.Concat(Strings.GetString2(699634), valueKey);
            else colKey = string.Concat(crossKey, Strings.GetString2(8414), valueKey);
            if (!ReportGrid.Details.Cols.KeyExists(colKey))
            {
                string prefix = Functions.IsEmpty(crossKey, Strings.GetString2(12122));
                iGCol col;
                foreach (FourStringsValues item in crossValues)
                {
                    col = ReportGrid.Details.AddColumn(string.Concat(prefix, Strings.GetString2(8414), item.Value1), item.Value2, 75, item.Value3);
                    ReportGrid.Details.Header.Cells[0, col.Index].TextAlign = iGContentAlignment.MiddleCenter;
                }
                // With three specs, Count minus 3 is the index of the first column just added, so
                // the header starts at the block's left edge.
                iGColHdr header = ReportGrid.Details.Header.Cells[1, ReportGrid.Details.Cols.Count - crossValues.Count];
                header.SpanCols = crossValues.Count;
                header.TextAlign = iGContentAlignment.MiddleCenter;
                if (crossKey.Length == 0) header.Value = Term(Strings.GetString2(12122));
                else header.Value = reader[headerField];
            }
            if (rowKey.Length > 0) ReportGrid.Details.Cells[rowKey, colKey].Value = value;
        }

        /// <summary>
        /// Stops the timer so no tick touches the grid after the form closes.
        /// </summary>
        private void ItemsCrossReports_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (tReport != null) tReport.Stop();
        }

        /// <summary>
        /// Stores every row key through InsertValues, then reads the card hierarchy for the current
        /// card type. Each returned card gets a grid row, found or created, at level minus one, and
        /// is moved to the top. A card with children is highlighted, gets a tree button and totals
        /// its direct children's block cells. Any exception ends the step and leaves the grid as
        /// far as it got.
        /// </summary>
        private void BuildResultGrid()
        {
            if (ReportGrid.Details.Rows.Count < 1) return;

            Functions.ExcuteThis(Strings.GetString2(90592));

            foreach (iGRow gRow in ReportGrid.Details.Rows)
            {
                // Each key has its quotes doubled and is wrapped in the 1378 string on both sides.
                Functions.InsertValues(139, Strings.GetString2(179828),
                    string.Concat(Strings.GetString2(1378), SqlText(Functions.CString(gRow.Key)), Strings.GetString2(1378)));
            }
            int cardType = (int)GetCardType();
            try
            {
                TBReader tBReader = Functions.GetTBReader(string.Concat(Strings.GetString2(699648), cardType.ToString(), Strings.GetString2(699702)),
                                                                DataAccessingType.CurrentCompany);
                while (tBReader.Read())
                {
                    iGRow rowParent = FindDetailRow(tBReader.CurrentRow);
                    int level = tBReader.GetInt(Strings.GetString2(699836));
                    // The query's level starts one higher than the grid's, so level 1 becomes grid
                    // level 0 and level 2 becomes grid level 1.
                    rowParent.Level = level - 1;
                    if (rowParent.Index != 0) rowParent = MoveRow(rowParent.Index, 0);
                    DataTable dtbl = tBReader.GetTBReader(string.Concat(Strings.GetString2(166876),
                                                          SqlText(tBReader.GetString(Strings.GetString2(6330))),
                                                          Strings.GetString2(1378))).Data;
                    if (dtbl.Rows.Count > 0)
                    {
                        rowParent.BackColor = Color.Yellow;
                        rowParent.TreeButton = iGTreeButtonState.Visible;
                        foreach (DataRow dtRow in dtbl.Rows)
                        {
                            // Returns the child row followed by every deeper row directly below
                            // it.
                            List<string> stk = GetChildKeys(dtRow);
                            int index = 0;
                            foreach (string item in stk)
                            {
                                iGRow levelRow = ReportGrid.Details.Rows[item];
                                // Only rows exactly one level below the parent add into its
                                // totals. Deeper rows in the list are only moved.
                                if (levelRow.Level == rowParent.Level + 1)
                                {
                                    foreach (string field in fieldsValues)
                                    {
                                        string quantityKey = field + Strings.GetString2(679646);
                                        string valueKey = field + Strings.GetString2(679658);
                                        string dateKey = field + Strings.GetString2(679674);

                                        // The sums cover every recorded block, including the
                                        // balance block when it was added. The date rule keeps the
                                        // earliest DateTime, as in KWriteBalance.
                                        rowParent.Cells[quantityKey].Value = Functions.CNumber(rowParent.Cells[quantityKey].Value) +
                                                                              Functions.CNumber(levelRow.Cells[quantityKey].Value);
                                        rowParent.Cells[valueKey].Value = Functions.CNumber(rowParent.Cells[valueKey].Value) +
                                                                           Functions.CNumber(levelRow.Cells[valueKey].Value);

                                        object parentDate = rowParent.Cells[dateKey].Value;
                                        object childDate = levelRow.Cells[dateKey].Value;
                                        if (Functions.NoText(parentDate) ||
                                            parentDate is DateTime && childDate is DateTime && (DateTime)parentDate > (DateTime)childDate)
                                            rowParent.Cells[dateKey].Value = childDate;
                                    }
                                }
                                index++;
                                // Moves each listed row to the position after the previous one, so
                                // a subtree lines up under its parent row.
                                if (levelRow.Index != 1) MoveRow(levelRow.Index, index);
                            }
                        }
                    }

                    rowParent.Height = 0;
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Inserting at the target first shifts the source down by one when it lies below the
        /// target. For example, moving from 5 to 0 reads the old row at index 6. Copies the key,
        /// level, tree button, back colour and each cell's value and aux value, then removes the
        /// source and returns the new row.
        /// </summary>
        private iGRow MoveRow(int from, int to)
        {
            iGrid grid = ReportGrid.Details;
            iGRow newRow = grid.Rows.Insert(to);
            iGRow oldRow = grid.Rows[from > to ? from + 1 : from];
            for (int j = 0; j < grid.Cols.Count; j++)
            {
                newRow.Key = oldRow.Key;
                newRow.Level = oldRow.Level;
                newRow.TreeButton = oldRow.TreeButton;
                newRow.BackColor = oldRow.BackColor;
                newRow.Cells[j].Value = oldRow.Cells[j].Value;
                newRow.Cells[j].AuxValue = oldRow.Cells[j].AuxValue;
            }
            grid.Rows.RemoveAt(oldRow.Index);
            return newRow;
        }

        /// <summary>
        /// Starts from the row matching the data row, creating one if needed, and collects each
        /// following row with a higher level. It stops at the first row at the same or a lower
        /// level; for levels 1, 2, 2, 1 starting at index 0, it returns the first three keys.
        /// </summary>
        private List<string> GetChildKeys(DataRow selectRow)
        {
            List<string> stk = new List<string>();
            iGRow gRow = FindDetailRow(selectRow);
            stk.Add(Functions.CString(gRow.Key));
            int i = gRow.Index + 1;
            while (i < ReportGrid.Details.Rows.Count)
            {
                if (ReportGrid.Details.Rows[i].Level <= gRow.Level) break;
                stk.Add(Functions.CString(ReportGrid.Details.Rows[i].Key));
                i++;
            }
            return stk;
        }

        /// <summary>
        /// Matches the 6330 value against row keys ignoring case. When nothing matches, it inserts
        /// a new row at the top with the uppercased key and fills its 7000 cell from the 7012
        /// column.
        /// </summary>
        private iGRow FindDetailRow(DataRow selectedRow)
        {
            string key = Functions.CString(selectedRow[Strings.GetString2(6330)]).ToUpper();
            foreach (iGRow gRow in ReportGrid.Details.Rows)
            {
                if (Functions.CString(gRow.Key).ToUpper() == key)
                {
                    return gRow;
                }
            }
            iGRow newRow = ReportGrid.Details.Rows.Insert(0);
            newRow.Key = key;
            newRow.Cells[Strings.GetString2(7000)].Value = selectedRow[Strings.GetString2(7012)];
            return newRow;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the container only when disposing managed resources and the container
            // exists. Base disposal always follows.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the search boxes, labels and print-option dropdown, styles the
        /// inherited panels, and wires FormClosed, FormReady and ReportWillBeLoad to the handlers
        /// above.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainCodeX = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.mainNameX = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.secondCodeX = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.lbSelectFields = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.rbtnPrintOption = new Dalratra.Controls.Ribbon.ObdavoDropDownButton();
            this.lbPrnTypes = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lbEmployees = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.agentCardX = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TbConsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
            this.TbMoreOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.rbtnPrintOption);
            this.TbConsts.Controls.Add(this.lbPrnTypes);
            this.TbConsts.Controls.Add(this.lbSelectFields);
            this.TbConsts.Controls.Add(this.secondCodeX);
            this.TbConsts.Controls.Add(this.mainCodeX);
            this.TbConsts.Controls.Add(this.mainNameX);
            this.TbConsts.CustomColors.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            this.TbConsts.Size = new System.Drawing.Size(286, 438);
            this.TbConsts.Controls.SetChildIndex(this.mainNameX, 0);
            this.TbConsts.Controls.SetChildIndex(this.mainCodeX, 0);
            this.TbConsts.Controls.SetChildIndex(this.secondCodeX, 0);
            this.TbConsts.Controls.SetChildIndex(this.lbSelectFields, 0);
            this.TbConsts.Controls.SetChildIndex(this.lbPrnTypes, 0);
            this.TbConsts.Controls.SetChildIndex(this.rbtnPrintOption, 0);
            // 
            // TbReport
            // 
            this.TbReport.Size = new System.Drawing.Size(852, 101);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.Controls.Add(this.lbEmployees);
            this.TbMoreOptions.Controls.Add(this.agentCardX);
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.TbMoreOptions.Visible = true;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            this.OptionsGroup.Size = new System.Drawing.Size(852, 629);
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.FromArgb(101, 147, 207);
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.TbConditions.Size = new System.Drawing.Size(286, 287);
            // 
            // ChkPrintOptions
            // 
            this.ChkPrintOptions.Size = new System.Drawing.Size(271, 85);
            // 
            // GrOthers
            // 
            this.GrOthers.CustomColors.BackColor = System.Drawing.Color.FromArgb(255, 251, 233);
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(101, 147, 207);
            this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(101, 147, 207);
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(101, 147, 207);
            this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.FromArgb(101, 147, 207);
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            // 
            // GrpCustomize
            // 
            this.GrpCustomize.Size = new System.Drawing.Size(848, 607);
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(4, 159);
            this.Preview.Size = new System.Drawing.Size(844, 619);
            // 
            // GrExlExport
            // 
            this.GrExlExport.Size = new System.Drawing.Size(848, 520);
            // 
            // ChkFields
            // 
            this.ChkFields.Size = new System.Drawing.Size(284, 0);
            // 
            // mainCodeX
            // 
            this.mainCodeX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.mainCodeX.ClearOnNew = true;
            this.mainCodeX.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.mainCodeX.DefaultValue = "";
            this.mainCodeX.Identifier = Strings.GetString2(699858);
            this.mainCodeX.IsNeeded = false;
            this.mainCodeX.IsUnique = false;
            this.mainCodeX.ValidationField = "";
            this.mainCodeX.Location = new System.Drawing.Point(8, 124);
            this.mainCodeX.MaxLength = 256;
            this.mainCodeX.Name = Strings.GetString2(49580);
            this.mainCodeX.RelatedLabel = null;
            this.mainCodeX.SaveInField = "";
            this.mainCodeX.SearchAutoType = ICardType.Items;
            this.mainCodeX.SearchCondition = "";
            this.mainCodeX.SearchType = Dalratra.Controls.SearchType.Normal;
            this.mainCodeX.Size = new System.Drawing.Size(237, 21);
            this.mainCodeX.TabIndex = 32;
            this.mainCodeX.Text = Strings.GetString2(8186);
            this.mainCodeX.Type = 231;
            this.mainCodeX.Value = "";
            this.mainCodeX.ValueEquation = "";
            this.mainCodeX.Word = "";
            // 
            // mainNameX
            // 
            this.mainNameX.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.mainNameX.ClearOnNew = true;
            this.mainNameX.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.mainNameX.DefaultValue = "";
            this.mainNameX.Identifier = Strings.GetString2(699934);
            this.mainNameX.IsNeeded = false;
            this.mainNameX.IsUnique = false;
            this.mainNameX.ValidationField = Strings.GetString2(378568);
            this.mainNameX.HintField = Strings.GetString2(90058);
            this.mainNameX.Location = new System.Drawing.Point(8, 36);
            this.mainNameX.MaxLength = 256;
            this.mainNameX.Name = Strings.GetString2(173652);
            this.mainNameX.RelatedLabel = null;
            this.mainNameX.SaveInField = "";
            this.mainNameX.SearchAutoType = ICardType.ItemsGroups;
            this.mainNameX.SearchCondition = "";
            this.mainNameX.SearchType = Dalratra.Controls.SearchType.Normal;
            this.mainNameX.Size = new System.Drawing.Size(237, 21);
            this.mainNameX.TabIndex = 33;
            this.mainNameX.Text = Strings.GetString2(8186);
            this.mainNameX.Type = 180;
            this.mainNameX.Value = "";
            this.mainNameX.ValueEquation = "";
            this.mainNameX.Word = Strings.GetString2(90058);
            // 
            // secondCodeX
            // 
            this.secondCodeX.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |                System.Windows.Forms.AnchorStyles.Right)));
            this.secondCodeX.ClearOnNew = true;
            this.secondCodeX.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.secondCodeX.DefaultValue = "";
            this.secondCodeX.Identifier = Strings.GetString2(700010);
            this.secondCodeX.IsNeeded = false;
            this.secondCodeX.IsUnique = false;
            this.secondCodeX.ValidationField = Strings.GetString2(378568);
            this.secondCodeX.HintField = Strings.GetString2(74226);
            this.secondCodeX.Location = new System.Drawing.Point(8, 68);
            this.secondCodeX.MaxLength = 256;
            this.secondCodeX.Name = Strings.GetString2(700086);
            this.secondCodeX.RelatedLabel = null;
            this.secondCodeX.SaveInField = "";
            this.secondCodeX.SearchAutoType = ICardType.AgentsGroups;
            this.secondCodeX.SearchCondition = "";
            this.secondCodeX.SearchType = Dalratra.Controls.SearchType.Normal;
            this.secondCodeX.Size = new System.Drawing.Size(237, 21);
            this.secondCodeX.TabIndex = 35;
            this.secondCodeX.Text = Strings.GetString2(8186);
            this.secondCodeX.Type = 162;
            this.secondCodeX.Value = "";
            this.secondCodeX.ValueEquation = "";
            this.secondCodeX.Word = Strings.GetString2(74226);
            // 
            // lbSelectFields
            // 
            this.lbSelectFields.Identifier = Strings.GetString2(700120);
            this.lbSelectFields.Location = new System.Drawing.Point(8, 100);
            this.lbSelectFields.Name = Strings.GetString2(3590);
            this.lbSelectFields.Size = new System.Drawing.Size(48, 13);
            this.lbSelectFields.TabIndex = 36;
            this.lbSelectFields.Text = Strings.GetString2(25644);
            this.lbSelectFields.Word = Strings.GetString2(25644);
            // 
            // rbtnPrintOption
            // 
            this.rbtnPrintOption.Identifier = Strings.GetString2(700196);
            this.rbtnPrintOption.Location = new System.Drawing.Point(71, 156);
            this.rbtnPrintOption.Name = Strings.GetString2(501300);
            this.rbtnPrintOption.Size = new System.Drawing.Size(207, 23);
            this.rbtnPrintOption.TabIndex = 77;
            this.rbtnPrintOption.Text = Strings.GetString2(501316);
            this.rbtnPrintOption.Word = "";
            // 
            // lbPrnTypes
            // 
            this.lbPrnTypes.Identifier = Strings.GetString2(700272);
            this.lbPrnTypes.Location = new System.Drawing.Point(5, 156);
            this.lbPrnTypes.Name = Strings.GetString2(54748);
            this.lbPrnTypes.Size = new System.Drawing.Size(63, 21);
            this.lbPrnTypes.TabIndex = 76;
            this.lbPrnTypes.Text = Strings.GetString2(501432);
            this.lbPrnTypes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbPrnTypes.Word = Strings.GetString2(501432);
            // 
            // lbEmployees
            // 
            this.lbEmployees.Identifier = Strings.GetString2(700348);
            this.lbEmployees.Location = new System.Drawing.Point(11, 36);
            this.lbEmployees.Name = Strings.GetString2(44392);
            this.lbEmployees.Size = new System.Drawing.Size(48, 13);
            this.lbEmployees.TabIndex = 38;
            this.lbEmployees.Text = Strings.GetString2(33522);
            this.lbEmployees.Word = Strings.GetString2(33522);
            // 
            // agentCardX
            // 
            this.agentCardX.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            |                System.Windows.Forms.AnchorStyles.Right)));
            this.agentCardX.ClearOnNew = true;
            this.agentCardX.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.agentCardX.DefaultValue = "";
            this.agentCardX.Identifier = Strings.GetString2(700424);
            this.agentCardX.IsNeeded = false;
            this.agentCardX.IsUnique = false;
            this.agentCardX.ValidationField = "";
            this.agentCardX.Location = new System.Drawing.Point(11, 57);
            this.agentCardX.MaxLength = 256;
            this.agentCardX.Name = Strings.GetString2(33536);
            this.agentCardX.RelatedLabel = null;
            this.agentCardX.SaveInField = "";
            this.agentCardX.SearchAutoType = ICardType.AgentsCards;
            this.agentCardX.SearchCondition = "";
            this.agentCardX.SearchType = Dalratra.Controls.SearchType.Normal;
            this.agentCardX.Size = new System.Drawing.Size(237, 21);
            this.agentCardX.TabIndex = 37;
            this.agentCardX.Text = Strings.GetString2(8186);
            this.agentCardX.Type = 231;
            this.agentCardX.Value = "";
            this.agentCardX.ValueEquation = "";
            this.agentCardX.Word = "";
            // 
            // ItemsCrossReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 780);
            this.LoadEnteries = false;
            this.Name = Strings.GetString2(570154);
            this.Text = Strings.GetString2(570154);
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = Strings.GetString2(570112);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ItemsCrossReports_FormClosed);
            this.FormReady += new System.EventHandler(this.ItemsCrossReports_FormReady);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.ItemsCrossReports_ReportWillBeLoad);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
            this.TbMoreOptions.ResumeLayout(false);
            this.TbMoreOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        // Called once after InitializeComponent; nothing shows which constraint tables it sets, so it does nothing.
        private void SetConstraintsTables()
        {
        }
    }
}
