/*
 * Builds the columns of the form's entry grid, then hides, relabels and wires them using settings
 * read from DataReader, which must already sit on a current row. A query keyed by OP_ID first
 * fetches a default agent for the agent search column. After the columns are added, the method
 * attaches row-save and cell-change handlers, adds OP_ID to the values saved with each row, and
 * hands several text columns to a custom value builder. SetEvents runs between the two
 * AfterCellValueChanged subscriptions, so AutoSaveGrid_CellValidated is attached before it and
 * AutoSaveGrid_CellChanged after it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataDalratra;
using System.Windows.Forms;
using System.Data.SqlClient;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class FrmDaylyDocumentary : Dalratra.Forms.InheritsDalratra.DataForm
    {

        /// <summary>
        /// Sets defaultText, ReindexRows and columnInfo as side effects, so other members that read
        /// those fields depend on this method having run.
        /// </summary>
        public void PrepareGrid()
        {


            // OP_ID is turned into a string and each single quote is doubled before it goes
            // between the two table strings of the query text; a null reader is allowed and skips
            // the lookup.
            SqlDataReader oUserAgent = Functions.GetReader(StringTable.StringTable.GetString2(647480) + Functions.CString(OP_ID).Replace("'", "''") + StringTable.StringTable.GetString2(1378));
            // Stays empty when the reader is null or returns no row, so the agent column then gets
            // an empty default.
            string _UserAgent = "";
            if (oUserAgent != null)
            {
                // Only the first column of the first row is used; any further rows are ignored.
                if (oUserAgent.Read())
                {
                    _UserAgent = Functions.CString(oUserAgent.GetValue(0));
                }

                oUserAgent.Close();
            }

            AutoSaveGrid.AddNumber(StringTable.StringTable.GetString2(242868), StringTable.StringTable.GetString2(150778), false, "", "", StringTable.StringTable.GetString2(10162));
            AutoSaveGrid.AddNumber(StringTable.StringTable.GetString2(253740), StringTable.StringTable.GetString2(650518), false, 100, "", "", (Control)null, StringTable.StringTable.GetString2(10162), 0.0, "", true);
            AutoSaveGrid.AddDateColumn(StringTable.StringTable.GetString2(242566), StringTable.StringTable.GetString2(31606), 100, false, DatabaseProperties.ShortDateFormat + StringTable.StringTable.GetString2(1139512));
            // The looked-up agent is passed as the last argument of the agent search column.
            AutoSaveGrid.AddSearchColumn(StringTable.StringTable.GetString2(29764), StringTable.StringTable.GetString2(33522), false, ICardType.AgentsCards, 125, "", null, "", _UserAgent);
            AutoSaveGrid.AddNumber(StringTable.StringTable.GetString2(11838), StringTable.StringTable.GetString2(11838), false, "", "", DatabaseProperties.ValuesFormat);
            // These two number views name each other's key as their partner argument: 12492 points
            // to 12530, and 12530 points back to 12492.
            AutoSaveGrid.AddNumberView(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(12478), 125, StringTable.StringTable.GetString2(176080), StringTable.StringTable.GetString2(12478), DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(12530), (XtrDataNumber)null, false, false, StringTable.StringTable.GetString2(1139540));
            AutoSaveGrid.AddNumberView(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(12514), 125, StringTable.StringTable.GetString2(176104), StringTable.StringTable.GetString2(12514), DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(12492), (XtrDataNumber)null, false, false, StringTable.StringTable.GetString2(1139570));

            // Unlike the search columns before it, this account column is added with its flag set
            // to true and is given an extra table string argument.
            AutoSaveGrid.AddSearchColumn(StringTable.StringTable.GetString2(83526), StringTable.StringTable.GetString2(12554), true, ICardType.NormalAccounts, 125, "", null, StringTable.StringTable.GetString2(1139602), "");
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(13206));
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(254824), StringTable.StringTable.GetString2(647950), 150, false);
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(647978), StringTable.StringTable.GetString2(648002), 150, false);
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(648030), StringTable.StringTable.GetString2(648054), 150, false);
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(648082), StringTable.StringTable.GetString2(648106), 150, false);
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(650396), StringTable.StringTable.GetString2(650604), 150, false);
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(650420), StringTable.StringTable.GetString2(650632), 150, false);
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(650444), StringTable.StringTable.GetString2(650660), 150, false);
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(650468), StringTable.StringTable.GetString2(650688), 150, false);
            AutoSaveGrid.AddTextColumn(StringTable.StringTable.GetString2(650492), StringTable.StringTable.GetString2(650716), 150, false);
            AutoSaveGrid.AddDateColumn(StringTable.StringTable.GetString2(243684), StringTable.StringTable.GetString2(650746), 100, false, DatabaseProperties.ShortDateFormat);
            // The currency search column gets lcDelegate as a callback, and the rate column after
            // it is bound to CurrencyRate and formatted with RateFormat.
            AutoSaveGrid.AddSearchColumn(StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(30860), true, ICardType.Currency, 150, "", lcDelegate);
            AutoSaveGrid.AddNumber(StringTable.StringTable.GetString2(31012), StringTable.StringTable.GetString2(31012), true, 125, StringTable.StringTable.GetString2(176130), StringTable.StringTable.GetString2(176200), CurrencyRate, DatabaseProperties.RateFormat, 0.0, "");

            // A second pair of views is linked to the first pair: 12478 takes 12492 and 12514 as
            // arguments, and 12514 takes 12530 and 12478.
            AutoSaveGrid.AddNumberView(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(176228), 125, StringTable.StringTable.GetString2(176252), StringTable.StringTable.GetString2(12492), DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(12514), (XtrDataNumber)null, false, false, StringTable.StringTable.GetString2(1139640));
            AutoSaveGrid.AddNumberView(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(176284), 125, StringTable.StringTable.GetString2(176310), StringTable.StringTable.GetString2(12530), DatabaseProperties.ValuesFormat, StringTable.StringTable.GetString2(12478), (XtrDataNumber)null, false, false, StringTable.StringTable.GetString2(1139662));

            // The last argument of this read-only function column is the key of the agent search
            // column added above.
            AutoSaveGrid.AddFunctionReadOnly(StringTable.StringTable.GetString2(19160), StringTable.StringTable.GetString2(19184), StringTable.StringTable.GetString2(145828), StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(19160), 100, StringTable.StringTable.GetString2(29764));

            AutoSaveGrid.AddSearchColumn(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false, ICardType.CostCenters);
            AutoSaveGrid.AddSearchColumn(StringTable.StringTable.GetString2(242686), StringTable.StringTable.GetString2(65976), false, ICardType.NormalAccounts);

            AutoSaveGrid.AddSearchColumn(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), false, ICardType.Projects);
            AutoSaveGrid.AddSearchColumn(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), false, ICardType.Branches);

            // Each category column gets a filter argument. It is empty when the DataReader field
            // with the same key has no text; otherwise it is the field value placed between two
            // table strings.
            AutoSaveGrid.AddSearchCol(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(1139686), false, ICardType.Category, 125, "", null, StringTable.StringTable.GetString2(1077810), "", Functions.NoText(DataReader[StringTable.StringTable.GetString2(11760)]) ? "" : StringTable.StringTable.GetString2(150212) + DataReader.GetString(StringTable.StringTable.GetString2(11760)) + StringTable.StringTable.GetString2(1378));
            AutoSaveGrid.AddSearchCol(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(1139736), false, ICardType.Category, 125, "", null, StringTable.StringTable.GetString2(1077878), "", Functions.NoText(DataReader[StringTable.StringTable.GetString2(30010)]) ? "" : StringTable.StringTable.GetString2(150212) + DataReader.GetString(StringTable.StringTable.GetString2(30010)) + StringTable.StringTable.GetString2(1378));
            AutoSaveGrid.AddSearchCol(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(1139786), false, ICardType.Category, 125, "", null, StringTable.StringTable.GetString2(1077946), "", Functions.NoText(DataReader[StringTable.StringTable.GetString2(30060)]) ? "" : StringTable.StringTable.GetString2(150212) + DataReader.GetString(StringTable.StringTable.GetString2(30060)) + StringTable.StringTable.GetString2(1378));
            AutoSaveGrid.AddSearchCol(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(1139836), false, ICardType.Category, 125, "", null, StringTable.StringTable.GetString2(1078014), "", Functions.NoText(DataReader[StringTable.StringTable.GetString2(30110)]) ? "" : StringTable.StringTable.GetString2(150212) + DataReader.GetString(StringTable.StringTable.GetString2(30110)) + StringTable.StringTable.GetString2(1378));
            AutoSaveGrid.AddSearchCol(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(1139886), false, ICardType.Category, 125, "", null, StringTable.StringTable.GetString2(1078082), "", Functions.NoText(DataReader[StringTable.StringTable.GetString2(30160)]) ? "" : StringTable.StringTable.GetString2(150212) + DataReader.GetString(StringTable.StringTable.GetString2(30160)) + StringTable.StringTable.GetString2(1378));

            // Both extra columns take the account search column key 83526 as their last argument.
            AutoSaveGrid.AddExtraCol(StringTable.StringTable.GetString2(12572), StringTable.StringTable.GetString2(302492), StringTable.StringTable.GetString2(437958), StringTable.StringTable.GetString2(83526));
            AutoSaveGrid.AddExtraCol(StringTable.StringTable.GetString2(12598), StringTable.StringTable.GetString2(180100), StringTable.StringTable.GetString2(437974), StringTable.StringTable.GetString2(83526));

            AutoSaveGrid.AddBoolean(StringTable.StringTable.GetString2(650352), StringTable.StringTable.GetString2(650548));
            AutoSaveGrid.AddBoolean(StringTable.StringTable.GetString2(650374), StringTable.StringTable.GetString2(650576));

            // When an attached image exists, defaultText is set and ReindexRows is turned on, and
            // ReindexRows later adds one more disabled column.
            if (AttachedImage != null)
            {
                defaultText = ProgramLanguage.Term(StringTable.StringTable.GetString2(1069694));
                ReindexRows = true;
            }

            // The visible list is a DataReader field split on commas. Every column except the two
            // excluded keys is shown only when Functions.InRange finds its key in that list. For a
            // field of "A,B", columns A and B are shown, all other columns are hidden, and the two
            // excluded keys keep their current visibility.
            string[] VisibleColumns = DataReader[StringTable.StringTable.GetString2(58064)].ToString().Split(',');
            foreach (iGCol col in AutoSaveGrid.Cols)
                if (col.Key != StringTable.StringTable.GetString2(5704) && col.Key != StringTable.StringTable.GetString2(448816))
                    col.Visible = Functions.InRange(col.Key, VisibleColumns);

            // Custom captions apply only when this flag is set, and each caption only when its
            // field has text; the same text goes to the column header and to the matching label's
            // Word.
            if (Functions.CBoolean(DataReader[StringTable.StringTable.GetString2(646290)]))
            {
                if (!Functions.NoText(DataReader[StringTable.StringTable.GetString2(646548)]))
                {
                    iGCol col = AutoSaveGrid.Cols[StringTable.StringTable.GetString2(12492)];
                    col.Text = FirstNumberLabel.Word = Functions.CString(DataReader[StringTable.StringTable.GetString2(646548)]);
                }
                if (!Functions.NoText(DataReader[StringTable.StringTable.GetString2(646436)]))
                {
                    iGCol col = AutoSaveGrid.Cols[StringTable.StringTable.GetString2(12530)];
                    col.Text = SecondNumberLabel.Word = Functions.CString(DataReader[StringTable.StringTable.GetString2(646436)]);
                }
            }

            // If either column of the first pair is hidden, UnSigned is turned off on both number
            // controls and both labels, and the third label's word is replaced.
            if (!AutoSaveGrid.Cols[StringTable.StringTable.GetString2(12492)].Visible || !AutoSaveGrid.Cols[StringTable.StringTable.GetString2(12530)].Visible)
            {
                SecondNumber.UnSigned = FirstNumber.UnSigned = SecondNumberLabel.UnSigned = FirstNumberLabel.UnSigned = false;
                ThirdNumberLabel.Word = StringTable.StringTable.GetString2(12134);
            }

            // CalculateRowValues runs as a RowWillBeSaved handler, so it is called before each row
            // is saved.
            AutoSaveGrid.RowWillBeSaved += new RowEventHandler(CalculateRowValues);
            // columnInfo comes from the Tag of the rate column; the direct cast throws if that Tag
            // holds another type.
            columnInfo = (XtrColInformations)((iGCol)AutoSaveGrid.Cols[StringTable.StringTable.GetString2(31012)]).Tag;
            // OP_ID is added as a text value under a fixed key, so it is saved together with every
            // grid row.
            AutoSaveGrid.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, StringTable.StringTable.GetString2(13880), OP_ID));

            AutoSaveGrid.AfterCellValueChanged += new CellEventHandler(AutoSaveGrid_CellValidated);

            // In each pair, the second key matches one of the text columns added above (254824,
            // 647978, 648030, 648082, 650396).
            List<TowStringsValue> CustomValues = new List<TowStringsValue>();
            CustomValues.Add(new TowStringsValue(StringTable.StringTable.GetString2(442138), StringTable.StringTable.GetString2(254824)));
            CustomValues.Add(new TowStringsValue(StringTable.StringTable.GetString2(648178), StringTable.StringTable.GetString2(647978)));
            CustomValues.Add(new TowStringsValue(StringTable.StringTable.GetString2(648260), StringTable.StringTable.GetString2(648030)));
            CustomValues.Add(new TowStringsValue(StringTable.StringTable.GetString2(648342), StringTable.StringTable.GetString2(648082)));
            CustomValues.Add(new TowStringsValue(StringTable.StringTable.GetString2(648424), StringTable.StringTable.GetString2(650396)));
            // The reindex column is added after the visibility loop, so that loop never hides it,
            // and its cells are disabled so they cannot be edited.
            if (ReindexRows)
                AutoSaveGrid.Cols.Add(StringTable.StringTable.GetString2(174332), Translator.Term(StringTable.StringTable.GetString2(174332))).CellStyle.Enabled = iGBool.False;
            // The builder is created and not stored, so it acts on the grid only through its
            // constructor.
            new GridCustomValueBuilder(this, CustomValues, AutoSaveGrid);

            // SetEvents is called only after every column, including the optional reindex column,
            // has been added.
            AutoSaveGrid.SetEvents();

            // This handler is subscribed after SetEvents, so it is attached after any handlers
            // that SetEvents adds.
            AutoSaveGrid.AfterCellValueChanged += new CellEventHandler(AutoSaveGrid_CellChanged);
        }
    }
}
