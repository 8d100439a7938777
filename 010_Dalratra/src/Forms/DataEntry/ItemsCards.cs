using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;
using XtrDataRadio = Dalratra.Controls.EnterDataXtra.XtrRadioButton.XtrDataRadio;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry
{
    public partial class ItemsCards : FormDataEntryDalratra
    {
        private bool InPriceUnitChange;
        private bool isReady;
        private bool isRecalculating;
        private IContainer components;
        private ObdavoNavigationBar navigationBar;
        private Elegant.Ui.Separator separator01;
        private ObdavoToggleButton toggleButton01;
        private Elegant.Ui.Separator separator02;
        private ObdavoToggleButton toggleButton02;
        private Elegant.Ui.Separator separator03;
        private ObdavoToggleButton toggleButton03;
        private Elegant.Ui.Separator separator04;
        private ObdavoGroupBox groupBox01;
        private ObdavoGroupBox groupBox02;
        private ObdavoGroupBox groupBox03;
        private XtrDataText textData01;
        private XtrDataText textData02;
        private XtrDataText textData03;
        private XtrSearchData searchData01;
        private XtrDataCombo comboData01;
        private XtrDataText textData04;
        private XtrDataText textData05;
        private XtrDataText textData06;
        private XtrDataCombo comboData02;
        private XtrDataRadio radio01;
        private XtrDataText textData07;
        private XtrDataCombo comboData03;
        private XtrDataRadio radio02;
        private XtrDataNumber ratio02;
        private XtrDataText textData08;
        private XtrDataCombo comboData04;
        private XtrDataRadio radio03;
        private XtrDataNumber firstCount;
        private XtrDataNumber baseAmount;
        private XtrDataNumber firstRate;
        private XtrDataNumber number03;
        private XtrDataNumber firstFieldC;
        private XtrDataNumber amount01;
        private XtrDataNumber number04;
        private XtrDataNumber number05;
        private XtrDataNumber number06;
        private ObdavoLabel label01;
        private ObdavoLabel label02;
        private XtrDataNumber number07;
        private XtrDataNumber number08;
        private XtrDataNumber number09;
        private XtrDataNumber amount02;
        private XtrDataText textData09;
        private XtrDataText textData10;
        private XtrDataText textData11;
        private XtrDataText textData12;
        private XtrDataText textData13;
        private XtrDataNumber number10;
        private XtrDataNumber number11;
        private XtrDataNumber number12;
        private Elegant.Ui.Label uiLabel01;
        private Elegant.Ui.Separator separator05;
        private ObdavoToggleButton toggleButton04;
        private ObdavoGroupBox groupBox04;
        private ObdavoButton button01;
        private EnterImageData imageData01;
        private Elegant.Ui.Separator separator06;
        private ObdavoToggleButton toggleButton05;
        private ObdavoGroupBox groupBox05;
        private ObdavoPanel panel01;
        private ObdavoLabel label04;
        private XtrEnterDataGrid detailItemsGrid;
        private XtrDataCombo comboData05;
        private XtrDataNumber amountSecondCountB;
        private XtrDataNumber amountFirstCountB;
        private XtrDataNumber number15;
        private XtrDataNumber basePriceForSecondCount;
        private XtrDataNumber basePriceForFirstCount;
        private XtrDataNumber basePrice;
        private ObdavoLabel label05;
        private ObdavoButton button02;
        private XtrComboBox comboBox01;
        private XtrDataText textData14;
        private SecurityComboBox securityCombo01;
        private XtrDataNumber number19;
        private XtrDataNumber number20;
        private XtrDataNumber number21;
        private XtrSearchData searchData02;
        private XtrDataColor color01;
        private EnterCheckBoxData checkBox01;
        private XtrDataNumber number22;
        private XtrDataNumber number23;
        private XtrDataNumber number24;
        private XtrDataNumber number25;
        private XtrDataNumber number26;
        private XtrDataNumber number27;
        private XtrDataNumber number28;
        private XtrDataNumber number29;
        private XtrDataNumber number30;
        private XtrDataNumber number31;
        private XtrDataNumber number32;
        private XtrDataNumber number33;
        private XtrDataDate date01;
        private ObdavoToggleButton toggleButton06;
        private Elegant.Ui.Separator separator07;
        private ObdavoGroupBox groupBox06;
        private XtrEnterDataGrid billsGrid;
        private iGCellStyle cellStyle01;
        private iGColHdrStyle colHeaderStyle01;
        private iGCellStyle cellStyle02;
        private XtrDataNumber number34;
        private XtrDataNumber number35;
        private ObdavoLabel label06;
        private XtrDataNumber number36;
        private XtrDataNumber number37;
        private XtrDataNumber number38;
        private XtrDataNumber number39;
        private XtrDataNumber number40;
        private XtrDataNumber number41;
        private XtrDataNumber number42;
        private EnterCheckBoxData checkBox02;
        private EnterCheckBoxData checkBox03;
        private EnterCheckBoxData checkBox04;
        private XtrDataNumber number43;
        private XtrDataNumber amountSecondCountC;
        private XtrDataNumber amountFirstCountC;
        private XtrDataNumber number46;
        private ObdavoToggleButton toggleButton07;
        private Elegant.Ui.Separator separator08;
        private ObdavoGroupBox groupBox07;
        private XtrEnterDataGrid grid03;
        private ObdavoToggleButton toggleButton08;
        private ObdavoGroupBox groupBox08;
        private XtrEnterDataGrid grid04;
        private Elegant.Ui.Separator separator09;
        private XtrButton button03;
        private XtrSearchData searchData03;
        private XtrSearchData searchData04;
        private ObdavoToggleButton toggleButton09;
        private Elegant.Ui.Separator separator10;
        private ObdavoGroupBox groupBox09;
        private XtrButton button04;
        private XtrEnterDataGrid grid05;
        private XtrDataNumber number47;
        private XtrDataNumber number48;
        private XtrDataNumber number49;
        private XtrSearchData searchData05;
        private ObdavoLabel label07;
        private XtrEnterDataGrid attachmentsGrid;
        private iGCellStyle cellStyle03;
        private iGColHdrStyle colHeaderStyle02;
        private iGCellStyle cellStyle04;
        private ObdavoLabel label08;
        private XtrSearchData searchData06;
        private XtrSearchData searchData07;
        private XtrSearchData searchData08;
        private XtrSearchData searchData09;
        private XtrSearchData searchData10;
        private XtrSearchData searchData11;
        private ObdavoLabel label09;
        private XtrSearchData searchData12;
        private XtrSearchData searchData13;
        private EnterCheckBoxData checkBox05;
        private XtrSearchData searchData14;

        public ItemsCards()
        {
            InPriceUnitChange = false;
            isReady = false;
            isRecalculating = false;
            components = null;
            InitializeComponent();
            // Registers the large print resource with the print button's multi-group support,
            // after InitializeComponent has created the controls.
            BtnPrint.SuportMultiGroup(ProgramResource.LargPrint);
        }

        /// <summary>
        /// Each call adds another Enter subscription. Repeated handlers are harmless because the
        /// copy only fills an empty field.
        /// </summary>
        private void WireValidation(object c, EventArgs e)
        {
            textData14.Enter += new EventHandler(ValidateRequiredField);
        }

        /// <summary>
        /// Copies textData02 into textData14 only while textData14 is empty. Text the user has
        /// already typed is never replaced.
        /// </summary>
        private void ValidateRequiredField(object c, EventArgs e)
        {
            if (textData14.Text.Length < 1)
                textData14.Text = textData02.Text;
        }

        private void PopulateLookupCombos()
        {
            // The value column is typed byte, so the combo's values are the bytes 1 and 0 rather
            // than ints.
            var tCategory = new DataTable();
            tCategory.Columns.Add(Enums.TableName.Name, typeof(byte));
            tCategory.Columns.Add(Enums.TableField.Text, typeof(string));
            // Kilo is added first, so it appears at the top of the list even though its key is 1.
            tCategory.Rows.Add(1, Translator.Term(Term.Kilo));
            tCategory.Rows.Add(0, Translator.Term(Term.Gram));
            comboData01.SetTableField(Enums.TableField.Text);
            comboData01.SetTableName(Enums.TableName.Name);
            comboData01.SetDataSource(tCategory);
            var t_UFormat = new DataTable();
            // These columns are added without a type, so DataTable stores them as strings. The 0
            // to 3 values below become "0" to "3".
            t_UFormat.Columns.Add(Enums.TableName.Value);
            t_UFormat.Columns.Add(Enums.TableField.Text);
            t_UFormat.Rows.Add(0, Translator.Term(Word._Value));
            t_UFormat.Rows.Add(1, Translator.Term(Term.numberDotnumberUnit));
            t_UFormat.Rows.Add(2, Translator.Term(Term.numberUnitnumber));
            t_UFormat.Rows.Add(3, Translator.Term(Term.numberDotnumber));
            comboData05.SetTableField(Enums.TableField.Text);
            comboData05.SetTableName(Enums.TableName.Value);
            comboData05.SetDataSource(t_UFormat);
            var tuSearch = Functions.GetTable(Enums.BasicTables.Unit_Search, DataAccessingType.All);
            // The loaded unit table has no Text column, so it is added here before the loop fills
            // it.
            tuSearch.Columns.Add(Enums.TableField.Text, typeof(string));
            // Each row's Text is the translated form of its Name, and the combo shows that text.
            foreach (DataRow row in tuSearch.Rows)
                row[Enums.TableField.Text] = Translator.Term(row[Enums.TableField.Name].ToString());
            comboBox01.SetTableField(Enums.TableField.Text);
            comboBox01.SetTableName(Enums.TableField.Value);
            comboBox01.SetDataSource(tuSearch);
            // Preselects the eighth unit row. If the unit table has fewer than eight rows, the
            // assignment throws, the exception is ignored and the current selection stays.
            try
            {
                comboBox01.SelectedIndex = 7;
            }
            catch
            {
            }
            // Admin group members keep the default levels. For everyone else, each price type
            // locks its three fields behind the security level stored for that type.
            if (!Statics.IsAdminGroup)
            {
                baseAmount.MinSecurity = amount01.MinSecurity = amount02.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.AgentPrice);
                number06.MinSecurity = firstFieldC.MinSecurity = number09.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.WholePrice);
                number05.MinSecurity = number03.MinSecurity = number08.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.EndUserPrice);
                basePrice.MinSecurity = basePriceForFirstCount.MinSecurity = basePriceForSecondCount.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.Price5);
                number15.MinSecurity = amountFirstCountB.MinSecurity = amountSecondCountB.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.Price6);
                number46.MinSecurity = amountFirstCountC.MinSecurity = amountSecondCountC.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.Price7);
                number04.MinSecurity = firstRate.MinSecurity = number07.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.StanderCost);
                number21.MinSecurity = number20.MinSecurity = number19.MinSecurity = DatabaseValues.SecurityLevelForPrice(PriceType.LastPurchasePrice);
            }
            // Grid styles are loaded here, after the data sources above are set.
            billsGrid.LoadStyle();
            detailItemsGrid.LoadStyle();
            // Each new card starts with a fresh temporary GUID as the default for this search
            // field.
            searchData01.DefaultValue = Functions.GetTempGuid();
            // When the general property allows duplicate item codes, the uniqueness check is
            // turned off on all three code fields together.
            if (DatabaseProperties.GeneralProperties.GetBoolean(Enums.GeneralProperty.AllowDuplicateItemCodes))
                textData07.IsUnique = textData06.IsUnique = textData08.IsUnique = false;
            // Both calls use the items card type and differ only in the last argument, 1 versus 2.
            InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment.ResitGeneralConditions(searchData04, ICardType.Items, 1);
            InheritsXtra.RelatedClasses.DataEntryMethods.ControlsAdjustment.ResitGeneralConditions(searchData03, ICardType.Items, 2);
        }

        /// <summary>
        /// Recomputes the two derived amounts from the base amount. The isRecalculating flag stops
        /// re-entry if setting an amount raises a change event that calls back here. InShowData
        /// skips the work while a record is being shown, so stored amounts are not overwritten on
        /// load.
        /// </summary>
        private void RecalculateAmounts(object sender, EventArgs e)
        {
            if (isRecalculating || InShowData)
                return;
            isRecalculating = true;
            // A zero or negative multiplier leaves amount01 as it is rather than zeroing it. For
            // example, a base amount of 2.5 and a first count of 12 give 30.
            if (firstCount.Value > 0)
                amount01.Value = baseAmount.Value * firstCount.Value;
            // Same rule for amount02. For example, a base amount of 2.5 and a ratio of 0.5 give
            // 1.25.
            if (ratio02.Value > 0)
                amount02.Value = baseAmount.Value * ratio02.Value;
            isRecalculating = false;
        }
    }
}
