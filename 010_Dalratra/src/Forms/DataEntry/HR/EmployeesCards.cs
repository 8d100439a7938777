/*
 * Defines the employee card, a data-entry form built on FormDataEntryDalratra. The constructor
 * sets up the controls, registers a key to save and a card security setting, and attaches handlers
 * to the base form's before-save and after-save events. After a successful insert or update, it
 * runs a command built from CurrentGuide and an employee account check, and updates also call
 * HRStaticsTools.CheckEmployee. A menu item on historyGrid runs a database command with the text
 * of the current cell. GetTbReader creates one reader on first use and caches it, and
 * ApplyAutoComplete builds a control's autocomplete source from its field name and the form's
 * table.
 */
using System;
using System.ComponentModel;
using TenTec.Windows.iGridLib;

using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterData;
using System.Data.SqlClient;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.HR
{
    public partial class EmployeesCards : FormDataEntryDalratra
    {
        private IContainer components;
        private ObdavoNavigationBar navigationBar;
        private Elegant.Ui.Separator separator1;
        private ObdavoToggleButton toggleButton1;
        private Elegant.Ui.Separator separator2;
        private XtrDataNumber numberData1;
        private XtrDataText agentCodeText;
        private SecurityComboBox securityComboBox;
        private ObdavoGroupBox groupBox1;
        private XtrDataText textData2;
        private XtrDataText textData3;
        private XtrDataText textData4;
        private XtrDataText textData5;
        private XtrDataText primaryText;
        private XtrSearchData agentAccountSearch;
        private XtrDataText agentNameText;
        private XtrSearchData agentCategorySearch;
        private ObdavoToggleButton toggleButton2;
        private Elegant.Ui.Separator separator3;
        private ObdavoGroupBox groupBox2;
        private XtrDataDate dateData1;
        private ObdavoGroupBox groupBox3;
        private XtrEnterDataGrid discountsGrid;
        private iGCellStyle cellStyle1;
        private iGColHdrStyle columnHeaderStyle1;
        private iGCellStyle cellStyle2;
        private ObdavoToggleButton toggleButton3;
        private Elegant.Ui.Separator separator4;
        private XtrDataDate dateData2;
        private XtrDataDate dateData3;
        private EnterCheckBoxData checkBoxData1;
        private ObdavoGroupBox groupBox4;
        private XtrDataNumber baseNumber;
        private XtrDataNumber numberData3;
        private ObdavoButton button1;
        private EnterImageData imageData1;
        private XtrEnterDataGrid documentsGrid;
        private ObdavoButton button2;
        private EnterImageData imageData2;
        private XtrDataText textData8;
        private XtrDataText firstNameText;
        private XtrDataText lastNameText;
        private XtrDataText addressText;
        private XtrDataText phoneText;
        private ObdavoLabel label1;
        private XtrDataText textData13;
        private XtrSearchData jobSearch;
        private ObdavoGroupBox groupBox5;
        private EnterCheckBoxData checkBoxData2;
        private EnterCheckBoxData checkBoxData3;
        private EnterCheckBoxData checkBoxData4;
        private EnterCheckBoxData checkBoxData5;
        private EnterCheckBoxData checkBoxData6;
        private EnterCheckBoxData checkBoxData7;
        private EnterCheckBoxData checkBoxData8;
        private ObdavoToggleButton toggleButton4;
        private Elegant.Ui.Separator separator5;
        private ObdavoGroupBox groupBox6;
        private ObdavoGroupBox groupBox7;
        private XtrEnterDataGrid historyGrid;
        private iGCellStyle cellStyle3;
        private iGColHdrStyle columnHeaderStyle2;
        private iGCellStyle cellStyle4;
        private ObdavoGroupBox groupBox8;
        private XtrEnterDataGrid permissionsGrid;
        private XtrSearchData searchData4;
        private ObdavoLabel label2;
        private XtrRadioButton.XtrDataRadio radioData1;
        private XtrRadioButton.XtrDataRadio radioData2;
        private XtrDataNumber numberData4;
        private XtrDataNumber leaveNumber;
        private XtrDataNumber hoursNumber;
        private XtrSearchData searchData5;
        private ObdavoToggleButton toggleButton5;
        private Elegant.Ui.Separator separator6;
        private ObdavoGroupBox groupBox9;
        private ObdavoGroupBox groupBox10;
        private XtrEnterDataGrid vacationGrid;
        private iGCellStyle cellStyle5;
        private iGColHdrStyle columnHeaderStyle3;
        private iGCellStyle cellStyle6;
        private ObdavoGroupBox groupBox11;
        private XtrEnterDataGrid insuranceGrid;
        private ObdavoGroupBox groupBox12;
        private ObdavoToggleButton toggleButton6;
        private ObdavoGroupBox groupBox13;
        private XtrEnterDataGrid operationsGrid;
        private Elegant.Ui.Separator separator7;
        private EnterCheckBoxData checkBoxData9;
        private XtrSearchData searchData6;
        private XtrSearchData searchData7;
        private XtrSearchData agentBranchSearch;
        private XtrDataDate dateData4;
        private ObdavoGroupBox groupBox14;
        private XtrEnterDataGrid benefitsGrid;
        private XtrDataDate dateData5;
        private XtrSearchData searchData9;
        private ObdavoToggleButton toggleButton7;
        private Elegant.Ui.Separator separator8;
        private XtrDataText textData14;
        private XtrSearchData searchFilter1;
        private XtrSearchData searchFilter5;
        private XtrSearchData searchFilter4;
        private XtrSearchData searchFilter3;
        private XtrSearchData searchFilter2;
        private ObdavoGroupBox groupBox15;
        private ObdavoLabel label3;
        private XtrEnterDataGrid attendanceGrid;

        public EmployeesCards()
            : base()
        {
            // This must run first, because the statements below use primaryText and historyGrid,
            // which stay null until the controls are created.
            InitializeComponent();

            // Adds one entry to the base form's KeysToSave; both the key and the value are
            // string-table lookups resolved at run time.
            KeysToSave[StringTable.StringTable.GetString2(145876)] = StringTable.StringTable.GetString2(31510);
            
            // Marks the form as a card for security checks and gives it the security name that
            // goes with it.
            CardSecurityType = global::CardSecurityType.Card;
            
            SecurityCardName = StringTable.StringTable.GetString2(150138);
               
            // Binds the inherited BtnPrint to the BTPrint1 program resource through ChatRoom.
            ChatRoom.SetDataSource(BtnPrint, Dalratra.Classes.ProgramResource.BTPrint1, ChatRoom.Private);

            // Age_ValueChanged is attached to primaryText through SlotHolderAM's Slot13 hook
            // rather than by a direct += subscription.
            SlotHolderAM.AttachHandler(primaryText, new EventHandler(Age_ValueChanged), SlotHolderAM.Slot13);
           
            // The before-save events reuse handlers named after search controls:
            // agentAccountSearch_ValueChanged has the BooleanEventHandler shape that
            // DataWillBeInserted needs, and agentCategorySearch_ValueChanged runs before every
            // update.
            DataWillBeInserted += new BooleanEventHandler(agentAccountSearch_ValueChanged);
            DataWillBeUpdated += new EventHandler(agentCategorySearch_ValueChanged);

            // The after-save work differs by path: inserts run the command and then the account
            // check, while updates also call HRStaticsTools.CheckEmployee.
            DataInsertedSuccessfully += new EventHandler(OnDataInsertedSuccessfully);
            DataUpdateSuccessfully += new EventHandler(OnDataUpdateSuccessfully);
            // Adds a menu item to historyGrid, with two string-table texts and the flag true, and
            // attaches OnHistoryMenuItemClick to its Click.
            SlotHolderAM.AttachHandler(historyGrid.AddMenuItem(StringTable.StringTable.GetString2(4338548), StringTable.StringTable.GetString2(970118), true), new System.EventHandler(OnHistoryMenuItemClick), SlotHolderAM.Click);
            historyGrid.AfectRowSaveEvent = true;
        }

        /// <summary>
        /// Returns without doing anything when historyGrid has no current cell, or when
        /// Functions.NoText rejects the cell's upper-cased text. Otherwise it passes that same
        /// upper-cased text to RunCommand as the third argument, with 0 and an empty string as the
        /// other values.
        /// </summary>
        private void OnHistoryMenuItemClick(object c, System.EventArgs e)
        {
            if (StateHolder28.Get(historyGrid, StateHolder28.CurCell) == null) return;
            if(Dalratra.Classes.Functions.NoText(TextProxy.ToUpperText(StateHolder28.Get(historyGrid, StateHolder28.CurCell), TextProxy.Slot19))) return;

            Dalratra.Classes.DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(604410), 0, TextProxy.ToUpperText(StateHolder28.Get(historyGrid, StateHolder28.CurCell), TextProxy.Slot19),string.Empty);
        }

        /// <summary>
        /// Order matters here: the account check runs before the command is built. The command
        /// joins two string-table texts around CurrentGuide, so CurrentGuide must already hold the
        /// saved record's key when this handler fires.
        /// </summary>
        private void OnDataUpdateSuccessfully(object c, EventArgs e)
        {
            Dalratra.Classes.DatabaseValues.CheckAllEmployeeAccount(CurrentGuide);
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(346234), CurrentGuide, StringTable.StringTable.GetString2(1378),InstanceHolder26.Concat));
            HRStaticsTools.CheckEmployee(CurrentGuide);
        }

        /// <summary>
        /// Same command and account check as after an update, but in the reverse order and without
        /// HRStaticsTools.CheckEmployee.
        /// </summary>
        private void OnDataInsertedSuccessfully(object c, EventArgs e)
        {
            Dalratra.Classes.Functions.ExcuteThis(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(346234), CurrentGuide, StringTable.StringTable.GetString2(1378),InstanceHolder26.Concat));
            Dalratra.Classes.DatabaseValues.CheckAllEmployeeAccount(CurrentGuide);
        }

        /// <summary>
        /// Cache for GetTbReader. It stays null until the first call.
        /// </summary>
        TBReader tbReader;
        /// <summary>
        /// Builds the reader only while the cache is null, so later calls return the same instance.
        /// If Functions.GetTBReader returns null, the next call tries again.
        /// </summary>
        private TBReader GetTbReader()
        {
            if (tbReader == null) tbReader = Dalratra.Classes.Functions.GetTBReader(StringTable.StringTable.GetString2(4364476), DataAccessingType.Controls);
            return tbReader;
        }

        /// <summary>
        /// Joins six parts with PrinterSetup.Concat: three string-table texts placed between
        /// c.SaveInField, the form's SaveInTable and c.SaveInField again. The result is handed to
        /// SetAutoComplate for c. Both names are read at call time, so call this only after they
        /// are set.
        /// </summary>
        private void ApplyAutoComplete(XtrDataText c)
        {
            Dalratra.Controls.ControlsLibraries.SetAutoComplate(c, PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(6482), c.SaveInField, StringTable.StringTable.GetString2(157600), SaveInTable, StringTable.StringTable.GetString2(4364542), c.SaveInField }, PrinterSetup.Concat));
        }

    }
}
