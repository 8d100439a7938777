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
            titleTextData.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            contentTextData.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            mainSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            lineItemsGrid.Size = new System.Drawing.Size(633, 137);
            sourceGrid.Size = new System.Drawing.Size(633, 137);
            // A change to the day count recomputes the due date.
            quantityData.ValueChanged += OnNumberValueChanged;
            // The button stays hidden until ConfigurePrintButton lays it out as the print button.
            addButton.Visible = false;
		}
        #endregion

        #region " Fields "

        private System.ComponentModel.IContainer components = null;
        private ObdavoNavigationBar navigationBar;
        private Separator topSeparator;
        private ObdavoToggleButton firstToggle;
        private ObdavoGroupBox firstGroupBox;
        private EnterTextData contentTextData;
        private Separator secondSeparator;
        private ObdavoToggleButton secondToggle;
        private ObdavoGroupBox secondGroupBox;
        private Separator thirdSeparator;
        private ObdavoToggleButton thirdToggle;
        private ObdavoGroupBox thirdGroupBox;
        private Separator fourthSeparator;
        private EnterDateData dateData;
        private EnterTextData referenceTextData;
        private EnterTextData titleTextData;
        private EnterNumberData quantityData;
        private EnterDataGrid lineItemsGrid;
        private iGCellStyle itemCellStyle;
        private iGColHdrStyle itemHeaderStyle;
        private iGCellStyle altCellStyle;
        private EnterDataGrid sourceGrid;
        private iGCellStyle sourceCellStyle;
        private iGColHdrStyle sourceHeaderStyle;
        private iGCellStyle sourceAltStyle;
        private ObdavoLabel firstLabel;
        private ObdavoLabel secondLabel;
        private EnterTextData remarkTextData;
        private ObdavoDateTimePicker dueDatePicker;
        private EnterNumberData amountData;
        private ObdavoLabel totalLabel;
        private EnterDataGrid itemGrid;
        private NumberView firstCalc;
        private ObdavoLabel thirdLabel;
        private EnterTextData codeTextData;
        private EnterNumberData amountInput;
        private ObdavoSplitContainer splitContainer;
        private EnterDataGrid searchGrid;
        private ObdavoPanel leftPanel;
        private ObdavoPanel rightPanel;
        private NumberView secondCalc;
        private ObdavoLabel fourthLabel;
        private ObdavoLabel fifthLabel;
        private EnterBySearch mainSearch;
        private EnterCheckBoxData checkOne;
        private EnterCheckBoxData checkTwo;
        private EnterBySearch defaultSearch;
        private EnterNumberData numberInput;
        private EnterBySearch itemsSearch;
        public EnterBySearch SrhAccount;
        private EnterCheckBoxData activeCheck;
        private EnterDateData dateInput;

        #endregion

        #region " Methods "

        void SyncGridFromSource()
        {
            // Copying happens only while the item grid holds at most one row, so rows already
            // entered are never overwritten. The item grid's row count is then set to match the
            // source grid.
            if (itemGrid.Rows.Count > 1) return;
            itemGrid.Rows.Count = sourceGrid.Rows.Count;
            EnterDataGrid.ColInfo info;
            for (int j = 0; j < sourceGrid.Rows.Count; j++)
            {
                // Column 0 is never copied. The copy goes by column position, so the column order
                // set up in ConfigureGrids decides which item grid column receives each source
                // column. The grid indexer takes [column, row], while Cells takes [row, column].
                for (int i = 1; i < sourceGrid.Cols.Count; i++)
                {
                    // Every source column's Tag must hold a ColInfo, or this cast throws.
                    info = (EnterDataGrid.ColInfo)sourceGrid.Cols[i].Tag;
                    EnterDataGrid.ColType t = info.ColType;
                    switch (t)
                    {
                        case EnterDataGrid.ColType.CheckBoxes:
                            iGCell CheckGrid = itemGrid.Cells[j, i];
                            // A check box value goes through a byte and is stored as text, so true
                            // becomes "1". A null becomes "0". Values that are not numeric, or
                            // fall outside 0 to 255, throw here.
                            byte CheckValue = Convert.ToByte(sourceGrid[i, j]);
                            CheckGrid.Value = CheckValue.ToString();
                            break;
                        default:
                            itemGrid[i, j] = sourceGrid[i, j];
                            break;
                    }
                }
            }
        }

        void OnNumberValueChanged(object c, EventArgs e)
        {
            // The due date is the receipt date plus the day count. For example, a date of the 1st
            // with a count of 30 gives the 31st. The receipt date must hold a value, or reading it
            // throws.
            dueDatePicker.Value = dateData.Value.Value.AddDays(quantityData.Number);
        }

        void ConfigureGrids()
        {
            // The due date starts at today with the time part removed.
            dueDatePicker.Value = DateTime.Now.Date;
            sourceGrid.AddText(StringTable.StringTable.GetString2(217344), true);
            sourceGrid.AddCheckBox(StringTable.StringTable.GetString2(450318), Translator.Term(StringTable.StringTable.GetString2(450354)));
            sourceGrid.AddText(StringTable.StringTable.GetString2(12624));
            lineItemsGrid.AddAutoComlated(StringTable.StringTable.GetString2(150378), Translator.Term(StringTable.StringTable.GetString2(150378)), 150, true, StringTable.StringTable.GetString2(450392));            
            lineItemsGrid.AddAutoComlated(StringTable.StringTable.GetString2(6924), Translator.Term(StringTable.StringTable.GetString2(6924)), 150, false, StringTable.StringTable.GetString2(450494));
            lineItemsGrid.AddText(StringTable.StringTable.GetString2(12624));
            lineItemsGrid.AddText(StringTable.StringTable.GetString2(450572), Translator.Term(StringTable.StringTable.GetString2(217314)), 150, false);
            itemGrid.AddText(StringTable.StringTable.GetString2(217344), true);
            itemGrid.AddSearchColumn(StringTable.StringTable.GetString2(450600), Translator.Term(StringTable.StringTable.GetString2(450632)), StringTable.StringTable.GetString2(450666), StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(145942), false, StringTable.StringTable.GetString2(6330), null, 150, SearchControlType.None);
            itemGrid.AddText(StringTable.StringTable.GetString2(450696), Translator.Term(StringTable.StringTable.GetString2(450734)), 150, false);
            itemGrid.AddNumber(StringTable.StringTable.GetString2(450774), DatabaseProperties.ValuesFormat, "", "");
            itemGrid.AddCheckBox(StringTable.StringTable.GetString2(450318), Translator.Term(StringTable.StringTable.GetString2(450354)));
            itemGrid.AddText(StringTable.StringTable.GetString2(12624));
            searchGrid.AddSearchColumn(StringTable.StringTable.GetString2(230320), Translator.Term(StringTable.StringTable.GetString2(450786)), StringTable.StringTable.GetString2(174516), StringTable.StringTable.GetString2(450810), StringTable.StringTable.GetString2(436908), true, StringTable.StringTable.GetString2(6330), null, 150, SearchControlType.Items);
            searchGrid.AddNumber(StringTable.StringTable.GetString2(22354), StringTable.StringTable.GetString2(450774), DatabaseProperties.ValuesFormat, "", "");
            searchGrid.AddNumber(StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(22378), DatabaseProperties.QuantityFormat, "", "");
            searchGrid.AddText(StringTable.StringTable.GetString2(13206));
            AddCalc(firstCalc);
            AddCalc(secondCalc);
        }

        void OnNoAction(object c, EventArgs e)
        {
        }

        void OnDateValueChanged(object c, EventArgs e)
        {
            // This uses the same rule as OnNumberValueChanged, so changing either the date or the
            // day count gives the same due date.
            dueDatePicker.Value = dateData.Value.Value.AddDays(quantityData.Number);
        }

        void ApplyDefaultValues(object c, EventArgs e)
        {
            itemsSearch.Value = Dalratra.Classes.Jobs.Maintenance.Properties.DefaultItemsStore;
            SrhAccount.Value = Dalratra.Classes.Jobs.Maintenance.Properties.CashAccount;
            defaultSearch.Value = StringTable.StringTable.GetString2(450870);
            IsChanging = false;
            activeCheck.Checked = true;
        }

        void ConfigurePrintButton(object c, EventArgs e)
        {
            // The grid columns are added only here, so the grids have no columns until this
            // handler runs.
            ConfigureGrids();
            addButton.Location = new System.Drawing.Point(25, 385);
            addButton.Visible = true;
            addButton.Height = 60;
            addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            addButton.Image = Dalratra.Properties.Resources.BTPrint;
            addButton.BackgroundImage = Dalratra.Properties.Resources.BTPrint;
            addButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;            
            addButton.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            lineItemsGrid.Height = 137;
        }

        void OnSourceChanged(object c, EventArgs e)
        {
            SyncGridFromSource();
        }

        void OnSourceRefreshed(object c, EventArgs e)
        {
            SyncGridFromSource();
        }

        void OpenGuideWithNumber(object c, EventArgs e)
        {
            // The guide title joins the form text, a translated term and the entered number, with
            // the same separator between each part.
            SaveReceipt(CurrentGuide, String.Concat(new String[] { Text, StringTable.StringTable.GetString2(8186), Translator.Term(StringTable.StringTable.GetString2(150778)), StringTable.StringTable.GetString2(8186), numberInput.Text }));
        }

        void OpenGuideWithNumberAgain(object c, EventArgs e)
        {
            SaveReceipt(CurrentGuide, String.Concat(new String[] { Text, StringTable.StringTable.GetString2(8186), Translator.Term(StringTable.StringTable.GetString2(150778)), StringTable.StringTable.GetString2(8186), numberInput.Text }));
        }

        void CheckBill(string c, string e)
        {
            Dalratra.Classes.DatabaseValues.CheckXtraBill(c, e, "");
        }
        void ExecuteQuery(string c)
        {
            // Single quotes are doubled so the value stays inside the quoted literal. A null value
            // is sent as an empty string.
            Dalratra.Classes.Functions.ExcuteThis(StringTable.StringTable.GetString2(450946) + (c ?? "").Replace("'", "''") + StringTable.StringTable.GetString2(1378));
        }

        void ExecuteAndDispatch(string c, string e)
        {
            // The query runs before the entries are posted, and with the same value.
            ExecuteQuery(c);
            PostReceiptEntries(c, e);
        }
        #endregion
    }
}
