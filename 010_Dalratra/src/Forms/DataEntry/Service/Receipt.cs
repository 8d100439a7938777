/*
 * Receipt is a data-entry form. Its grids get their columns from ConfigureGrids, which runs when
 * ConfigurePrintButton lays out and shows the print button. A due date in dtpDate is kept equal to
 * the received date plus numRated days. SyncGridFromSource copies rows from grdDetails into
 * grdJournalDetails, matching columns by key. The remaining handlers set default search values,
 * pass a title to SaveReceipt, or run a query and then PostReceiptEntries.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Forms.Inherits;
using Elegant.Ui;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.DataEntry.Service
{
    public partial class Receipt : FormDataEntry
    {
        #region " Constructor "

        public Receipt()
        {
            InitializeComponent();
            // Anchoring these controls to Top|Left only keeps them at a fixed size and position
            // when the form is resized, instead of stretching with it.
            txtReceiptType.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            txtAccountantReceived.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            srhReceiver.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            grdItems.Size = new System.Drawing.Size(633, 137);
            grdDetails.Size = new System.Drawing.Size(633, 137);
            // Only this handler is attached here. OnDateValueChanged does the same calculation, so
            // dtpDate follows changes to either the received date or numRated.
            numRated.ValueChanged += OnNumberValueChanged;
            // The button stays hidden until ConfigurePrintButton moves, restyles and shows it.
            addButton.Visible = false;
		}
        #endregion

        #region " Fields "

        private System.ComponentModel.IContainer components = null;
        private ObdavoNavigationBar navigationBar;
        private Separator separator1;
        private ObdavoToggleButton receiptToggleButton;
        private ObdavoGroupBox receiptGroupBox;
        private EnterTextData txtAccountantReceived;
        private Separator separator2;
        private ObdavoToggleButton designToggleButton;
        private ObdavoGroupBox designGroupBox;
        private Separator separator3;
        private ObdavoToggleButton optionalToggleButton;
        private ObdavoGroupBox optionalGroupBox;
        private Separator separator4;
        private EnterDateData dateReceived;
        private EnterTextData txtReceivedBy;
        private EnterTextData txtReceiptType;
        private EnterNumberData numRated;
        private EnterDataGrid grdItems;
        private iGCellStyle grdItemsCellStyle;
        private iGColHdrStyle grdItemsColHdrStyle;
        private iGCellStyle grdItemsRowTextColCellStyle;
        private EnterDataGrid grdDetails;
        private iGCellStyle gridCellStyle;
        private iGColHdrStyle gridColHdrStyle;
        private iGCellStyle gridRowTextColCellStyle;
        private ObdavoLabel lblItems;
        private ObdavoLabel lblDetails;
        private EnterTextData txtNote;
        private ObdavoDateTimePicker dtpDate;
        private EnterNumberData numExchangeRate;
        private ObdavoLabel lblJournalTotal;
        private EnterDataGrid grdJournalDetails;
        private NumberView nvJournalTotal;
        private ObdavoLabel lblJournalDetails;
        private EnterTextData txtNote2;
        private EnterNumberData numTaxValue;
        private ObdavoSplitContainer splitContainer;
        private EnterDataGrid grdJournalItems;
        private ObdavoPanel pnlJournalTotal;
        private ObdavoPanel pnlItemsTotal;
        private NumberView nvItemsCount;
        private ObdavoLabel lblItemsCount;
        private ObdavoLabel lblJournalItems;
        private EnterBySearch srhReceiver;
        private EnterCheckBoxData chkAttachRecords;
        private EnterCheckBoxData chkShowSecondCurrency;
        private EnterBySearch srhForms;
        private EnterNumberData numReceiptNumber;
        private EnterBySearch srhStore;
        /// <summary>
        /// This is the only public control field, so code outside the class can read or set the
        /// account search.
        /// </summary>
        public EnterBySearch SrhAccount;
        private EnterCheckBoxData chkIsTaxpayer;
        private EnterDateData dateTransaction;

        #endregion

        #region " Methods "

        void SyncGridFromSource()
        {
            // If the target grid already has more than one row, nothing is copied, so rows already
            // entered are not overwritten. A grid with zero or one row is resized to the source
            // row count and filled.
            if (grdJournalDetails.Rows.Count > 1) return;
            grdJournalDetails.Rows.Count = grdDetails.Rows.Count;
            EnterDataGrid.ColInfo info;
            for (int j = 0; j < grdDetails.Rows.Count; j++)
            {
                // Column 0 is never copied. Each source column goes to the item grid column with
                // the same key, wherever ConfigureGrids put it. The grid indexer takes
                // [column, row], while Cells takes [row, column].
                for (int i = 1; i < grdDetails.Cols.Count; i++)
                {
                    // The column's Tag must hold an EnterDataGrid.ColInfo, or the cast throws.
                    info = (EnterDataGrid.ColInfo)grdDetails.Cols[i].Tag;
                    EnterDataGrid.ColType t = info.ColType;
                    switch (t)
                    {
                        case EnterDataGrid.ColType.CheckBoxes:
                            iGCell CheckGrid = grdJournalDetails.Cells[j, grdDetails.Cols[i].Key];
                            // Convert.ToByte turns a null cell into 0 and throws on values above
                            // 255. A true check becomes 1, so the target cell gets the text "1".
                            byte CheckValue = Convert.ToByte(grdDetails[i, j]);
                            CheckGrid.Value = CheckValue.ToString();
                            break;
                        default:
                            // Any other column type copies the cell value as it is. This needs the
                            // target grid to have a column with the same key; ConfigureGrids gives
                            // grdDetails and grdJournalDetails the same keys for their shared
                            // text, check-box and last text columns.
                            grdJournalDetails[grdDetails.Cols[i].Key, j] = grdDetails[i, j];
                            break;
                    }
                }
            }
        }

        void OnNumberValueChanged(object c, EventArgs e)
        {
            // Example: received on the 10th with numRated at 5 gives a dtpDate value of the 15th.
            dtpDate.Value = dateReceived.Date.Value.AddDays(numRated.Number);
        }

        void ConfigureGrids()
        {
            // The date starts as today with the time part removed. The value handlers overwrite it
            // later from dateReceived and numRated.
            dtpDate.Value = DateTime.Now.Date;
            // The column keys and headers come from StringTable lookups, and headers are passed
            // through Translator.Term. grdDetails and grdJournalDetails are given the same keys on
            // purpose, because SyncGridFromSource matches columns by key.
            grdDetails.AddText(StringTable.StringTable.GetString2(217344), true);
            grdDetails.AddCheckBox(StringTable.StringTable.GetString2(450318), Translator.Term(StringTable.StringTable.GetString2(450354)));
            grdDetails.AddText(StringTable.StringTable.GetString2(12624));
            grdItems.AddAutoComlated(StringTable.StringTable.GetString2(150378), Translator.Term(StringTable.StringTable.GetString2(150378)), 150, true, StringTable.StringTable.GetString2(450392));            
            grdItems.AddAutoComlated(StringTable.StringTable.GetString2(6924), Translator.Term(StringTable.StringTable.GetString2(6924)), 150, false, StringTable.StringTable.GetString2(450494));
            grdItems.AddText(StringTable.StringTable.GetString2(12624));
            grdItems.AddText(StringTable.StringTable.GetString2(450572), Translator.Term(StringTable.StringTable.GetString2(217314)), 150, false);
            grdJournalDetails.AddText(StringTable.StringTable.GetString2(217344), true);
            grdJournalDetails.AddSearchColumn(StringTable.StringTable.GetString2(450600), Translator.Term(StringTable.StringTable.GetString2(450632)), StringTable.StringTable.GetString2(450666), StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(145942), false, StringTable.StringTable.GetString2(6330), null, 150, SearchControlType.None);
            grdJournalDetails.AddText(StringTable.StringTable.GetString2(450696), Translator.Term(StringTable.StringTable.GetString2(450734)), 150, false);
            grdJournalDetails.AddNumber(StringTable.StringTable.GetString2(450774), DatabaseProperties.ValuesFormat, "", "");
            grdJournalDetails.AddCheckBox(StringTable.StringTable.GetString2(450318), Translator.Term(StringTable.StringTable.GetString2(450354)));
            grdJournalDetails.AddText(StringTable.StringTable.GetString2(12624));
            grdJournalItems.AddSearchColumn(StringTable.StringTable.GetString2(230320), Translator.Term(StringTable.StringTable.GetString2(450786)), StringTable.StringTable.GetString2(174516), StringTable.StringTable.GetString2(450810), StringTable.StringTable.GetString2(436908), true, StringTable.StringTable.GetString2(6330), null, 150, SearchControlType.Items);
            grdJournalItems.AddNumber(StringTable.StringTable.GetString2(22354), StringTable.StringTable.GetString2(450774), DatabaseProperties.ValuesFormat, "", "");
            grdJournalItems.AddNumber(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(22378), DatabaseProperties.QuantityFormat, "", "");
            grdJournalItems.AddText(StringTable.StringTable.GetString2(13206));
            // AddCalc is run on the two totals after all the grid columns exist.
            AddCalc(nvJournalTotal);
            AddCalc(nvItemsCount);
        }

        void OnNoAction(object c, EventArgs e)
        {
        }

        void OnDateValueChanged(object c, EventArgs e)
        {
            // This is the same sum as OnNumberValueChanged, so whichever input changes last
            // decides dtpDate.
            dtpDate.Value = dateReceived.Date.Value.AddDays(numRated.Number);
        }

        void ApplyDefaultValues(object c, EventArgs e)
        {
            srhStore.Value = Dalratra.Classes.Jobs.Maintenance.Properties.DefaultItemsStore;
            SrhAccount.Value = Dalratra.Classes.Jobs.Maintenance.Properties.CashAccount;
            srhForms.Value = StringTable.StringTable.GetString2(450870);
            // IsChanging is cleared after the three search defaults are set but before the
            // taxpayer box is checked. The check box is the only step here that comes after the
            // flag is reset.
            IsChanging = false;
            chkIsTaxpayer.Checked = true;
        }

        void ConfigurePrintButton(object c, EventArgs e)
        {
            // The grid columns are built here, before the button layout, so the columns and the
            // print button are set up together.
            ConfigureGrids();
            addButton.Location = new System.Drawing.Point(25, 385);
            addButton.Visible = true;
            addButton.Height = 60;
            addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            addButton.Image = Dalratra.Properties.Resources.BTPrint;
            addButton.BackgroundImage = Dalratra.Properties.Resources.BTPrint;
            addButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;            
            addButton.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            // This sets grdItems back to the 137-pixel height the constructor gave it.
            grdItems.Height = 137;
        }

        void OnSourceChanged(object c, EventArgs e)
        {
            // Source changes and refreshes both go through the same copy, which does nothing once
            // the target holds more than one row.
            SyncGridFromSource();
        }

        void OnSourceRefreshed(object c, EventArgs e)
        {
            SyncGridFromSource();
        }

        void OpenGuideWithNumber(object c, EventArgs e)
        {
            // The title is the form text, a separator, a translated term, the same separator
            // again, and then the receipt number as typed. The result goes to SaveReceipt with
            // CurrentGuide.
            SaveReceipt(CurrentGuide, String.Concat(new String[] { Text, StringTable.StringTable.GetString2(8186), Translator.Term(StringTable.StringTable.GetString2(150778)), StringTable.StringTable.GetString2(8186), numReceiptNumber.Text }));
        }

        void OpenGuideWithNumberAgain(object c, EventArgs e)
        {
            // This builds exactly the same title as OpenGuideWithNumber.
            SaveReceipt(CurrentGuide, String.Concat(new String[] { Text, StringTable.StringTable.GetString2(8186), Translator.Term(StringTable.StringTable.GetString2(150778)), StringTable.StringTable.GetString2(8186), numReceiptNumber.Text }));
        }

        void CheckBill(string c, string e)
        {
            // The two arguments are passed through unchanged, with an empty string as the third.
            Dalratra.Classes.DatabaseValues.CheckXtraBill(c, e, "");
        }
        void ExecuteQuery(string c)
        {
            // A null argument is treated as empty, and each single quote is doubled before the
            // text is placed between the two StringTable fragments.
            Dalratra.Classes.Functions.ExcuteThis(StringTable.StringTable.GetString2(450946) + (c ?? "").Replace("'", "''") + StringTable.StringTable.GetString2(1378));
        }

        void ExecuteAndDispatch(string c, string e)
        {
            // The query runs first; PostReceiptEntries then gets the same two arguments.
            ExecuteQuery(c);
            PostReceiptEntries(c, e);
        }
        #endregion
    }
}
