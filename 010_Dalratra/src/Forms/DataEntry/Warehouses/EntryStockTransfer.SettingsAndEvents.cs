/*
 * Sets up a stock-transfer entry form from settings stored in DBCard and wires the handlers that
 * run on load, save, update and resize. LoadSettings must run first: it fills the default values
 * of the search fields, reshapes the layout according to a numeric mode setting, and subscribes
 * OnResizeLayout, OnBeforeDataSave and, when a setting allows, the date-sync handlers. Before a
 * save, OnBeforeDataSave gates it on billsTools.AllowSave and then copies field values into
 * relatedWindow's save maps. UpdateTotals writes running totals into the EGDetails column headers
 * when enableTotals is set.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class EntryStockTransfer : FormDataEntryDalratra
    {
        /// <summary>
        /// Each setting is read from DBCard under a key taken from the string table. The currency
        /// default is assigned before the length check that may replace it.
        /// </summary>
        private void LoadSettings()
        {
            priceType = (PriceType)DBCard.GetInt(StringTable.StringTable.GetString2(59620));
            // Both the form and relatedWindow store a key under the same name, each with its own
            // value (mainKeyValue versus relatedKeyValue).
            KeysToSave[StringTable.StringTable.GetString2(13880)] = mainKeyValue;
            relatedWindow.KeysToSave[StringTable.StringTable.GetString2(13880)] = relatedKeyValue;
            Resize += OnResizeLayout;
            Text = Dalratra.Classes.DatabaseValues.StockTransfareName(DBCard);
            SetupBillControls();
            // The check box defaults to the inverse of the stored flag.
            useDefaultCheck.DefaultValue = !DBCard.GetBoolean(StringTable.StringTable.GetString2(62256));
            currencySearch.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(59128));
            SrhFromStore.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(55630));
            projectSearch.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(57978));
            storeSearch.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(54644));
            productSearch.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(57106));
            SrhAgAccount.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(55200));
            SrhAgAccountI.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(57588));
            SrhCostCenter.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(54920));
            SrhCostCenterI.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(57342));
            SrhProject.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(53676));
            SrhProjectI.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(56194));
            SrhBranch.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(53424));
            SrhBranchI.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(55952));
            SrhProductsAccount.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(55486));
            SrhProductsAccountI.DefaultValue = DBCard.GetString(StringTable.StringTable.GetString2(57832));
            // Any stored currency code shorter than five characters is replaced by the
            // database-wide default currency.
            if(currencySearch.DefaultValue.Length < 5) currencySearch.DefaultValue = DatabaseProperties.DefaultCurrency;
            Dalratra.Controls.ControlsLibraries.PrepareXtrPostedToggleButton(postedToggle, !Convert.ToBoolean(DBCard[StringTable.StringTable.GetString2(23154)]), this, securityCombo);
            // Only values 5 and 10 change the layout; any other value keeps the designer layout.
            // The same setting is read again further down to gate the entry buttons.
            switch (DBCard.GetInt(StringTable.StringTable.GetString2(8452)))
            {
                case 5:
                    // In this mode the items grid and the quantity labels and boxes are hidden,
                    // and EGDetails gives up 100 pixels of width for 100 of height.
                    detailsGroup.Height = relatedWindow.Height = 184;
                    itemsGrid.Visible = false;
                    firstLabel.Visible = secondLabel.Visible = thirdLabel.Visible = fourthLabel.Visible = fifthLabel.Visible = sixthLabel.Visible = false;
                    quantityOne.Visible = quantitySix.Visible = quantityThree.Visible = quantityFive.Visible = quantityTwo.Visible = quantityFour.Visible = false;
                    EGDetails.Width = EGDetails.Width - 100;
                    EGDetails.Height = EGDetails.Height + 100;
                    break;

                case 10:
                    // In this mode the details group, related window, currency and amount are
                    // hidden, so EGDetails takes the related window's width and grows 240 pixels
                    // taller.
                    detailsGroup.Visible = relatedWindow.Visible = currencySearch.Visible = amountBox.Visible = false;
                    EGDetails.Width = relatedWindow.Width;
                    EGDetails.Height = EGDetails.Height + 240;
                    break;
            }
            showPosted = DBCard.GetBoolean(StringTable.StringTable.GetString2(22148));
            BeforeDataSave += OnBeforeDataSave;
            // Only with this setting on does InDateI become visible and follow InDate, both on
            // edit and just before an update.
            if (DBCard.GetBoolean(StringTable.StringTable.GetString2(25942)))
            {
                BeforeDataUpdate += OnBeforeDataUpdate;
                InDate.ValueChanged += OnTransferDateChanged;
                InDateI.Visible = true;
            }
            enableTotals = DBCard.GetBoolean(StringTable.StringTable.GetString2(46470));
            // The inner conditions repeat this test, so inside the block they always pass true. A
            // value of 10 or more skips both buttons, which includes the mode that hides
            // relatedWindow.
            if (DBCard.GetInt(StringTable.StringTable.GetString2(8452)) < 10)
            {
                Dalratra.Controls.ControlsLibraries.PrepareButtonForShowEntry(showEntryButton, this, DBCard.GetInt(StringTable.StringTable.GetString2(8452)) < 10);
                // The new instance is not kept in a field.
                new XtrEntryButtonRelate(relateButton, this, DBCard.GetInt(StringTable.StringTable.GetString2(8452)) < 10, 1, relatedWindow);
            }
        }

        private void HandleDataRefresh(object c, EventArgs e)
        {
            RecalculateTotals();
        }

        /// <summary>
        /// When c is true, rows whose choice cell has text are counted and their quantities summed.
        /// For example, rows (A, 2), (empty, 4) and (B, 3) give usedQuantity 5 and lenght 2, and
        /// both values are appended to the base header texts. When c is false, the headers go back
        /// to their base text. Nothing changes while enableTotals is false.
        /// </summary>
        private void UpdateTotals(bool c)
        {
            if (enableTotals)
            {
                if (c)
                {
                    double usedQuantity = 0.0;
                    double lenght = 0;
                    int vFromChoice = EGDetails.Cols[StringTable.StringTable.GetString2(21854)].Index, vQuantInMoveu = EGDetails.Cols[StringTable.StringTable.GetString2(22378)].Index;
                    for (int i = 0; i < EGDetails.Rows.Count; i++)
                    {
                        if (!Functions.NoText(EGDetails.Cells[i, vFromChoice].Value))
                        {
                            usedQuantity += Functions.CNumber(EGDetails.Cells[i, vQuantInMoveu].Value);
                            lenght++;
                        }
                    }

                    EGDetails.Cols[StringTable.StringTable.GetString2(22378)].Text = outputAccount + StringTable.StringTable.GetString2(22464) + usedQuantity.ToString(StringTable.StringTable.GetString2(10162)) + StringTable.StringTable.GetString2(6358);
                    EGDetails.Cols[StringTable.StringTable.GetString2(21854)].Text = inputAccount + StringTable.StringTable.GetString2(22464) + lenght.ToString() + StringTable.StringTable.GetString2(6358);
                }
                else
                {
                    EGDetails.Cols[StringTable.StringTable.GetString2(22378)].Text = outputAccount;
                    EGDetails.Cols[StringTable.StringTable.GetString2(21854)].Text = inputAccount;
                }
            }
        }

        private void OnCopyGuide(object c, EventArgs e)
        {
            DatabaseValues.CopyItems(CurrentGuide);
        }

        /// <summary>
        /// A cancel set by an earlier handler is kept, and AllowSave is only asked when nothing has
        /// cancelled yet. The related keys are written only when the save goes ahead.
        /// </summary>
        private void OnBeforeDataSave(object c, CancelEventArgs e)
        {
            if (!e.Cancel) e.Cancel = !billsTools.AllowSave();
            if (e.Cancel) return;
            SaveRelatedKeys();
        }

        private void OnTransferDateChanged(object c, EventArgs e)
        {
            // While a record is being shown, the stored InDateI is left as loaded instead of being
            // overwritten from InDate.
            if (!InShowData)
            {
                InDateI.Value = InDate.Value;
            }
        }

        private void OnBeforeDataUpdate(object c, CancelEventArgs e)
        {
            // Unlike the change handler, this sync does not check InShowData.
            InDateI.Value = InDate.Value;
        }

        private void SaveRelatedKeys()
        {
            // Text values go into relatedWindow.KeysToSave and numeric values into NumbersToSave,
            // so they are saved with the related record.
            ExtraToSave[StringTable.StringTable.GetString2(32882)] = StringTable.StringTable.GetString2(74660);
            relatedWindow.KeysToSave[StringTable.StringTable.GetString2(11784)] = currencySearch.Value;
            relatedWindow.KeysToSave[StringTable.StringTable.GetString2(31776)] = projectSearch.Value;
            relatedWindow.KeysToSave[StringTable.StringTable.GetString2(13206)] = noteText.Text;
            relatedWindow.NumbersToSave[StringTable.StringTable.GetString2(31012)] = amountBox.Value;
            relatedWindow.NumbersToSave[StringTable.StringTable.GetString2(25270)] = totalAmount.Value;
        }

        private void OnResizeLayout(object c, EventArgs e)
        {
            // Integer division splits the width left after a 44-pixel margin: a width of 1044
            // gives 500 to both detailsGroup and relatedWindow.
            relatedWindow.Width = (detailsGroup.Width = ((Width - 44) / 2));
            // relatedWindow stretches down to 26 pixels above the form's bottom edge.
            relatedWindow.Height = Height - (relatedWindow.Top + 26);
        }

        private PropertiesCollection GetExtraProperties()
        {
            Dalratra.Classes.PropertiesCollection Df2zk = new Dalratra.Classes.PropertiesCollection();
            // Df2zk holds one property, the negation of the stored flag.
            Df2zk[StringTable.StringTable.GetString2(46502)] = !DBCard.GetBoolean(StringTable.StringTable.GetString2(25910));
            return Df2zk;
        }
    }
}
