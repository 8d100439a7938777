/*
 * Sets up a restaurant point-of-sale data form. The constructor resets the form's state, builds
 * the layout and wires handlers for successful saves and for new split tables. LoadRestaurantData
 * then reads the form's settings rows by its Name, adds one payment button per currency row plus a
 * credit button, and applies font and size settings to the button groups. Items move back from
 * split tables into itemsGrid one unit per mouse press. Currency buttons add to paymentsGrid and
 * to the amount box, after which the balance is recomputed. Queries are built by joining table
 * strings with values passed through SqlText.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using Elegant.Ui;

using System.Drawing;

using Dalratra;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Controls.SpControls;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls;
using System.Data.SqlClient;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantPOS : DataForm
    {
        /// <summary>
        /// Field defaults are assigned before BuildLayout runs, so anything it reads already sees
        /// them. The fonts are created afterwards from the form's own Font name at fixed sizes of
        /// 11, 9 and 8 points.
        /// </summary>
        public RestaurantPOS()
        {
            components = null;
            HeaderText = "";
            FooterText = "";
            IsEditing = true;
            MnPrice = PriceType.EndUserPrice;
            ExtraFieldValues = null;
            OptionValues = null;
            PendingSearchText = "";
            IsRefreshing = false;
            TaxInludeInValue = false;
            SavedWindowState = FormWindowState.Normal;
            RefreshTimer = null;
            RowCounter = 0;
            LastRowCount = 0;
            IsSplitMode = false;
            SalesReader = null;
            IsLoaded = false;
            IsDirty = false;
            splitCount = 1;
            customerCode = "";
            accountCode = "";
            bondCode = "";
            currency = "";
            exchangeRate = 0;
            pendingAmount = 0;
            isFocused = false;
            BuildLayout();
            HeaderFont = new Font(Font.Name, 11f);
            ItemFont = new Font(Font.Name, 9f);
            TotalFont = new Font(Font.Name, 8f);
            CaptionColor = SystemColors.ActiveCaption;
            HighlightColor = SystemColors.Control;
            TotalColor = SystemColors.ControlText;
            OptionCollection = new TowStringsValueCollection();

            ActionButtonsGroup.Style = BorderStyle.None;
            // In right-to-left mode the confirm button is anchored top, bottom and left, so on
            // resize it keeps its left offset and stretches vertically.
            if (Dalratra.Classes.ProgramLanguage.IsRightToLeft)
                ConfirmButton.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            TagCollection = new StringAndObjectCollection();
            this.SecurityType = global::SecurityType.ByLevel;
            // Both a successful insert and a successful update end in RefreshSelectedGuide.
            DataInsertedSuccessfully += new EventHandler(OnDataInserted);
            DataUpdateSuccessfully+=new EventHandler(OnDataUpdated);

            // New split tables clone their grid from itemsGrid, and each one is passed to
            // OnNewTableAdded as it is created.
            splitTables.CloneGrid = itemsGrid;
            splitTables.NewTableAdded += new RelatedObjetcs.ExtraSplitTableEventHandler(OnNewTableAdded);

        }

        /// <summary>
        /// Only split tables whose MyControl is a DataListDetailsView are configured and wired; any
        /// other control kind is left alone.
        /// </summary>
        void OnNewTableAdded(Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.ExtraSplitTable f)
        {
            if (f.MyControl is Dalratra.Controls.SpControls.DataListDetailsView)
            {
                ConfigureDetailsView((Dalratra.Controls.SpControls.DataListDetailsView)f.MyControl);

                // Pressing a split table's button saves the whole form through SaveData.
                f.ButtonClicked += new EventHandler(OnSplitButtonClicked);
            }
        }

        void OnSplitButtonClicked(object sender, EventArgs e)
        {
            SaveData();
        }
        void ConfigureDetailsView(Dalratra.Controls.SpControls.DataListDetailsView MyView)
        {
            // The view is made read-only, so its quantities change only through
            // OnDetailsRowMouseDown.
            MyView.ReadOnly = true;

            MyView.RowMouseDown += new MouseEventHandler(OnDetailsRowMouseDown);
        }

        /// <summary>
        /// Moves at most one unit per mouse press from a split-table row back to the itemsGrid row
        /// with the same Key. For example, a split row holding 3 becomes 2 and the matching items
        /// row gains 1. A split row holding 0.5 gives only 0.5, drops to 0 and is removed. The
        /// sender is cast directly, so a sender of another type throws.
        /// </summary>
        void OnDetailsRowMouseDown(object sender, MouseEventArgs e)
        {
            Dalratra.Controls.SpControls.SpDetailsView DetailsView = (Dalratra.Controls.SpControls.SpDetailsView)sender;
            double Amount = 1;



            if (Amount > DetailsView.GetDouble("Amount"))
                Amount = DetailsView.GetDouble("Amount");

            // The items row is found by the split row's Key, so itemsGrid must hold a row under
            // that key.
            itemsGrid[DetailsView.Key]["Amount"] = Dalratra.Classes.Functions.CNumber(itemsGrid[DetailsView.Key].GetDouble("Amount")) + Amount;
            DetailsView["Amount"] = Dalratra.Classes.Functions.CNumber(DetailsView.GetDouble("Amount")) - Amount;
            // Walks up the parent chain to the owning ExtraSplitTable so its total is recomputed.
            // If no such parent is found, the total is left as it was.
            Control c = Dalratra.Classes.Functions.FindParentByType(DetailsView, typeof(Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.ExtraSplitTable));
            if (c is Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.ExtraSplitTable)
            {
                ((Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs.ExtraSplitTable)c).SetTotal();
            }
            // A row that reaches zero or less is removed from its container. ResitView is still
            // called on it and on the items row after that.
            if (DetailsView.GetDouble("Amount") <= 0)
                DetailsView.MyDetailsView.Controls.Remove(DetailsView);

            DetailsView.ResitView();
            itemsGrid[DetailsView.Key].ResitView();
        }

        void OnDataUpdated(object sender, EventArgs e)
        {
            RefreshSelectedGuide();
        }
        void OnDataInserted(object sender, EventArgs e)
        {
            RefreshSelectedGuide();
        }
        /// <summary>
        /// Acts only when TableSearch is in its Button2 state and has a non-empty value. A server
        /// query built from that value and CurrentGuide returns a number. Only a positive result is
        /// appended to a second statement, which is then executed.
        /// </summary>
        void RefreshSelectedGuide()
        {
            if (TableSearch.CurrentState == SelectedState.Button2)
            {
                string v2 = TableSearch.Value;

                if (!Dalratra.Classes.Functions.NoText(v2))
                {
                    int v1 = (int)Dalratra.Classes.Functions.GetNumber(
                        StringTable.StringTable.GetString2(513808) + SqlText(v2) + StringTable.StringTable.GetString2(513900) + SqlText(CurrentGuide) + StringTable.StringTable.GetString2(513944)
                        , DataAccessingType.Server);

                    if (v1 > 0)
                        Dalratra.Classes.Functions.ExcuteThis(StringTable.StringTable.GetString2(513980) + v1);
                }
            }
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// O'Neil becomes O''Neil. A null value gives null, which joins into a string as nothing.
        /// </summary>
        static string SqlText(string value)
        {
            if (value == null)
                return null;
            return value.Replace("'", "''");
        }
        public void PublicPrepare()
        {
            // Copies ProductLabel's text into TableSearch.
            TableSearch.Text = ProductLabel.Text;
        }
        /// <summary>
        /// Chains three Settings readers: the menu row and the form row are both looked up by Name,
        /// and the price row by a column of the form row. If any of them has no row, the method
        /// returns at once and skips every later step, including building the columns and views.
        /// </summary>
        void LoadRestaurantData()
        {
            MenuReader = Functions.GetTBReader(StringTable.StringTable.GetString2(472682) + SqlText(Name) + StringTable.StringTable.GetString2(1378), DataAccessingType.Settings);
            if (!MenuReader.Read()) return;
            FooterText = Functions.GetString(StringTable.StringTable.GetString2(514060) + SqlText(Name) + StringTable.StringTable.GetString2(1378), DataAccessingType.Settings);
            reader = Functions.GetTBReader(StringTable.StringTable.GetString2(23416) + SqlText(Name) + StringTable.StringTable.GetString2(1378), DataAccessingType.Settings);
            if (!reader.Read()) return;
            PriceReader = Functions.GetTBReader(StringTable.StringTable.GetString2(23416) + SqlText(reader.GetString(StringTable.StringTable.GetString2(24060))) + StringTable.StringTable.GetString2(1378), DataAccessingType.Settings);
            if (!PriceReader.Read()) return;
            TaxInludeInValue = PriceReader.GetBoolean(StringTable.StringTable.GetString2(25046));

            // Each currency row becomes a button with a fresh Guid key. Its Tag carries the text
            // and number that OnCurrencyButtonClick reads.
            TBReader CurrencyReader = Functions.GetTBReader(StringTable.StringTable.GetString2(514168), DataAccessingType.Local);
            StringAndDouble CurrencyValue;
            Control CurrencyButton;
            while (CurrencyReader.Read())
            {
                CurrencyValue = new StringAndDouble(CurrencyReader.GetString(StringTable.StringTable.GetString2(144390)), CurrencyReader.GetDouble(StringTable.StringTable.GetString2(11838)));
                CurrencyButton = ActionButtonsGroup.AddButton(Guid.NewGuid().ToString(), CurrencyReader.GetString(StringTable.StringTable.GetString2(5286)), Color.Empty);
                CurrencyButton.Tag = CurrencyValue;
                CurrencyButton.Click += new EventHandler(OnCurrencyButtonClick);
            }
            // The credit button is added after all the currency buttons.
            CreateTermButton(StringTable.StringTable.GetString2(32542), ActionButtonsGroup, SystemColors.Highlight).Click += new EventHandler(ShowCreditSelection);

            // Each of these three statements writes one value under two keys, so both keys of a
            // pair always hold the same string.
            ExtraToSave[StringTable.StringTable.GetString2(514362)] = ExtraToSave[StringTable.StringTable.GetString2(454094)] = Functions.CString(Functions.IsNull(reader[StringTable.StringTable.GetString2(24466)], PriceReader[StringTable.StringTable.GetString2(24466)]));
            ExtraToSave[StringTable.StringTable.GetString2(514388)] = ExtraToSave[StringTable.StringTable.GetString2(470912)] = Functions.CString(Functions.IsNull(reader[StringTable.StringTable.GetString2(24432)], PriceReader[StringTable.StringTable.GetString2(24432)]));
            ExtraToSave[StringTable.StringTable.GetString2(454752)] = ExtraToSave[StringTable.StringTable.GetString2(514420)] = Functions.CString(Functions.IsNull(reader[StringTable.StringTable.GetString2(24102)], PriceReader[StringTable.StringTable.GetString2(24102)]));

            // If any of the three values is empty, a message is shown and printing is disabled.
            // The currency rate is stored in TagCollection only when all three are present.
            if (Functions.NoText(ExtraToSave[StringTable.StringTable.GetString2(454094)]) || Functions.NoText(ExtraToSave[StringTable.StringTable.GetString2(470912)]) || Functions.NoText(ExtraToSave[StringTable.StringTable.GetString2(454752)]))
            {
                Functions.MsgBox(StringTable.StringTable.GetString2(141356));
                PrintButton.Enabled = false;
            }
            else
            {
                TagCollection[StringTable.StringTable.GetString2(31012)] = DatabaseValues.CurrencyRate(ExtraToSave[StringTable.StringTable.GetString2(470912)]);
            }

            string guide;
            string btn;
            // Each guide option that is set becomes a search condition of TableSearch. An empty
            // option leaves that condition unchanged.
            guide = DatabaseProperties.GetGuidOption(StringTable.StringTable.GetString2(514442));
            if (!Functions.NoText(guide)) TableSearch.Condition_2 = StringTable.StringTable.GetString2(514484) + SqlText(guide) + StringTable.StringTable.GetString2(1378);
            guide = DatabaseProperties.GetGuidOption(StringTable.StringTable.GetString2(514514));
            if (!Functions.NoText(guide)) TableSearch.Condition_1 = StringTable.StringTable.GetString2(514484) + SqlText(guide) + StringTable.StringTable.GetString2(1378);

            // The list is rebuilt on each load and holds at most two entries. Each entry is added
            // only when both its guide and its button text are non-empty.
            ExtraFieldValues = new List<ThreeStringsValues>();
            guide = DatabaseProperties.GetGuidOption(StringTable.StringTable.GetString2(514556));
            btn = DatabaseProperties.GetXtrStrinOption(StringTable.StringTable.GetString2(514604));
            if (!Functions.NoText(guide) && !Functions.NoText(btn))
                ExtraFieldValues.Add(new ThreeStringsValues(btn, guide, ""));
            guide = DatabaseProperties.GetGuidOption(StringTable.StringTable.GetString2(514646));
            btn = DatabaseProperties.GetXtrStrinOption(StringTable.StringTable.GetString2(514696));
            if (!Functions.NoText(guide) && !Functions.NoText(btn))
                ExtraFieldValues.Add(new ThreeStringsValues(btn, guide, ""));

            // The boolean read from the form row is negated before it is passed on.
            Dalratra.Controls.ControlsLibraries.PrepareXtrPostedToggleButton(TakeawayToggle, !reader.GetBoolean(StringTable.StringTable.GetString2(23154)), this, StringTable.StringTable.GetString2(514740), StringTable.StringTable.GetString2(513548), (SecurityComboBox)null);

            // These values are kept in fields for later use. bondCode comes from a Settings query
            // keyed by the same column that selects the button rows below, and exchangeRate is
            // looked up from the chosen currency.
            customerCode = Functions.CString(reader[StringTable.StringTable.GetString2(24718)]);
            accountCode = Functions.CString(reader[StringTable.StringTable.GetString2(24102)]);
            bondCode = Functions.GetString(StringTable.StringTable.GetString2(25170) + SqlText(reader.GetString(StringTable.StringTable.GetString2(6330))) + StringTable.StringTable.GetString2(1378), DataAccessingType.Settings);
            currency = Functions.CString(Functions.IsNull(reader[StringTable.StringTable.GetString2(24432)], PriceReader[StringTable.StringTable.GetString2(24432)]));
            exchangeRate = DatabaseValues.CurrencyRate(currency);

            // Button settings come from Local data. Each row targets TableButtonsGroup or
            // ItemButtonsGroup by a comparison after ToUpper, so letter case does not matter. When
            // several rows set the same group, later rows overwrite earlier ones.
            TBReader ButtonsReader = Functions.GetTBReader(StringTable.StringTable.GetString2(514768) + SqlText(reader.GetString(StringTable.StringTable.GetString2(6330))) + StringTable.StringTable.GetString2(1378), DataAccessingType.Local);
            XtrButtonsGroup Group;
            string[] Parts;
            while (ButtonsReader.Read())
            {
                if (ButtonsReader.GetString(StringTable.StringTable.GetString2(45432)).ToUpper() == StringTable.StringTable.GetString2(45484))
                    Group = TableButtonsGroup;
                else
                    Group = ItemButtonsGroup;

                string Kind = ButtonsReader.GetString(StringTable.StringTable.GetString2(179120)).ToUpper();
                if (Kind == StringTable.StringTable.GetString2(45546))
                {
                    // The font setting is semicolon-separated as name;size;bold;italic and needs
                    // at least four parts. For example, X;12;1;1 gives a 12-point bold italic font
                    // named X. An empty name or a size of zero or less is ignored.
                    Parts = ButtonsReader.GetString(StringTable.StringTable.GetString2(1496)).Split(new char[] { ';' });
                    if (Parts.Length > 3)
                    {
                        string FontName = Parts[0];
                        float FontSize = (float)Functions.CNumber(Parts[1]);
                        bool IsBold = Functions.CInt(Parts[2]) > 0;
                        bool IsItalic = Functions.CInt(Parts[3]) > 0;
                        if (!Functions.NoText(FontName) && FontSize > 0)
                        {
                            // These branches yield Regular, Bold, Italic or Bold|Italic, depending
                            // on the two flags.
                            FontStyle Style = IsBold ? FontStyle.Bold : FontStyle.Regular;
                            if (IsItalic)
                            {
                                if (Style == FontStyle.Bold)
                                    Style |= FontStyle.Italic;
                                else
                                    Style = FontStyle.Italic;
                            }
                            Group.Font = new Font(FontName, FontSize, Style);
                        }
                    }
                }
                else if (Kind == StringTable.StringTable.GetString2(45534))
                {
                    // The size setting is width;height, and any further parts are ignored. For
                    // example, 80;40 makes 80 by 40 default buttons, while a width or height of
                    // zero or less leaves the size unchanged.
                    Parts = ButtonsReader.GetString(StringTable.StringTable.GetString2(1496)).Split(new char[] { ';' });
                    if (Parts.Length > 1)
                    {
                        int Width = Functions.CInt(Parts[0]);
                        int Height = Functions.CInt(Parts[1]);
                        if (Width > 0 && Height > 0)
                            Group.DefaultButtonSize = new Size(Width, Height);
                    }
                }
            }
            // This step runs only when all three settings readers returned a row.
            PublicPrepare();
            BuildColumnsAndViews();
        }
        void ShowCreditSelection(object sender, EventArgs e)
        {
            // Opens the credit selection dialog and passes whatever ShowMe returns to
            // AddPaymentMethodRow.
            AddPaymentMethodRow(new RelatedObjetcs.FrmSelectCredit().ShowMe());
        }
        Control CreateTermButton(string Caption, Control Owner, Color ButtonColor)
        {
            // The button is added to ActionButtonsGroup under a fresh Guid key, with its caption
            // passed through Term.
            return ActionButtonsGroup.AddButton(Guid.NewGuid().ToString(), Term(Caption), ButtonColor);
        }
        double GetAmount()
        {
            return amountBox.Value;
        }
        void SetAmount(double value)
        {
            // Setting the amount always recomputes the balance.
            amountBox.Value = value;
            UpdateBalance();
        }
        void UpdateBalance()
        {
            // The balance is the entered amount minus the value in one OrderDetailsView row; for
            // example, 50 entered against 42 gives 8.
            TipInput.Value = amountBox.Value - Functions.CNumber(OrderDetailsView[StringTable.StringTable.GetString2(22416)][StringTable.StringTable.GetString2(11838)]);
        }
        double GetDefaultRatio()
        {
            return 1;
        }
        string DefCurrency
        {
            get
            {
                // On first use, an empty PendingSearchText is filled from
                // DatabaseProperties.DefaultCurrency and then returned on later calls.
                if (Functions.NoText(PendingSearchText))
                    PendingSearchText = DatabaseProperties.DefaultCurrency;
                return PendingSearchText;
            }
        }
        /// <summary>
        /// A button with empty currency text falls back to DefCurrency. Payments for each currency
        /// gather in one paymentsGrid row, keyed by the currency text plus a fixed suffix and
        /// created on first use.
        /// </summary>
        void OnCurrencyButtonClick(object sender, EventArgs e)
        {
            StringAndDouble CurrencyValue = (StringAndDouble)((Control)sender).Tag;
            if (Functions.NoText(CurrencyValue.Txt))
                CurrencyValue.Txt = DefCurrency;
            double Value = CurrencyValue.Value;
            string RowKey = CurrencyValue.Txt + StringTable.StringTable.GetString2(514894);
            if (!paymentsGrid.RowExists(RowKey))
                paymentsGrid.AddRow().Key = RowKey;
            // A positive group count multiplies the button value and is then reset to 0. For
            // example, a value of 10 with a count of 3 adds 30, and the next press adds only 10.
            if (GetGroupCount() > 0)
            {
                Value *= GetGroupCount();
                SetGroupCount(0);
            }
            paymentsGrid[RowKey][StringTable.StringTable.GetString2(11838)] = Functions.CNumber(paymentsGrid[RowKey][StringTable.StringTable.GetString2(11838)]) + Value;
            paymentsGrid[RowKey][StringTable.StringTable.GetString2(30860)] = CurrencyValue.Txt;
            paymentsGrid[RowKey][StringTable.StringTable.GetString2(32882)] = 1;
            // The grid row keeps the value in the button's currency. Only the amount added to
            // amountBox is scaled, by Functions.Ratio of that currency's rate and GetDefaultRatio,
            // which is always 1.
            Value *= Functions.Ratio(DatabaseValues.CurrencyRate(CurrencyValue.Txt), GetDefaultRatio());
            paymentsGrid[RowKey].ResitView();
            SetAmount(GetAmount() + Value);
        }
    }
}
