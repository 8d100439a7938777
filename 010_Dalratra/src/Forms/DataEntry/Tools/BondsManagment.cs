/*
 * Sets up a data-entry form whose choice lists, combo boxes and tree ordering are filled from
 * string-table entries, database structure data and the supported file types. The constructor
 * fixes the tree ordering, security mode and one saved key. LoadChoices fills both choice lists
 * and every combo box with items and defaults, then attaches OnChoiceChecked to ExtraChoices.
 * After that, the handler keeps SecondaryModeCombo enabled only in one view mode, and it calls
 * AddMissingChoice when a particular choice is checked, except while InShowData is set.
 */
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Tools
{
    using Classes;
    using Classes.Database;
    using ComponentFactory.Krypton.Toolkit;
    using Controls.EnterData;
    using Controls.EnterDataXtra;
    using Controls.Explorer;
    using Controls.ViewData;
    using StringTable;
    using Forms.InheritsXtra;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using static Dalratra.Classes.Database.ExternalValues;
    using Dalratra.Classes;
    using Dalratra.Classes.Database;
    using Dalratra.Classes.Devices;
    using Dalratra.Controls;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Controls.Explorer;
    using Dalratra.Controls.ViewData;
    using Dalratra.Forms.DataEntry;
    using Dalratra.Forms.InheritsXtra;
    using Debug = System.Diagnostics.Debug;

    public partial class BondsManagment : FormDataEntryDalratra
    {
        /// <summary>
        /// Initializes a new instance of the BondsManagment class.
        /// </summary>
        public BondsManagment()
        {
            // The designer controls must exist before the lines below touch completeTree, so
            // InitializeComponent has to run first.
            InitializeComponent();
            // The chained assignment gives MainOrderBy and TreeOrderBy the same ordering string.
            completeTree.MainOrderBy = completeTree.TreeOrderBy = StringTable.GetString2(49420);
            SecurityType = SecurityType.ByAllow;
            // Uses the indexer, so it stores one entry in KeysToSave under this key and replaces
            // any value already held there.
            KeysToSave[StringTable.GetString2(299832)] = StringTable.GetString2(31510);
        }
        /// <summary>
        /// Fills BondChoices and ExtraChoices with a fixed set of entries, then gives each combo
        /// box its items and a default. Each AddChoice call takes a key and a display text, both
        /// from the string table, plus a flag. In ExtraChoices, OnChoiceChecked is attached only
        /// after every item has been added.
        /// </summary>
        private void LoadChoices()
        {

            // The first four BondChoices entries pass true as the third argument, and every later
            // fixed entry passes false.
            BondChoices.AddChoice(StringTable.GetString2(12492), StringTable.GetString2(12478), true);
            BondChoices.AddChoice(StringTable.GetString2(12530), StringTable.GetString2(12514), true);
            BondChoices.AddChoice(StringTable.GetString2(83526), StringTable.GetString2(12554), true);
            BondChoices.AddChoice(StringTable.GetString2(13206), StringTable.GetString2(13206), true);
            BondChoices.AddChoice(StringTable.GetString2(254824), StringTable.GetString2(647950), false);
            BondChoices.AddChoice(StringTable.GetString2(647978), StringTable.GetString2(648002), false);
            BondChoices.AddChoice(StringTable.GetString2(648030), StringTable.GetString2(648054), false);
            BondChoices.AddChoice(StringTable.GetString2(648082), StringTable.GetString2(648106), false);
            BondChoices.AddChoice(StringTable.GetString2(442138), StringTable.GetString2(648134), false);
            BondChoices.AddChoice(StringTable.GetString2(648178), StringTable.GetString2(648216), false);
            BondChoices.AddChoice(StringTable.GetString2(648260), StringTable.GetString2(648298), false);
            BondChoices.AddChoice(StringTable.GetString2(648342), StringTable.GetString2(648380), false);
            BondChoices.AddChoice(StringTable.GetString2(648424), StringTable.GetString2(648462), false);
            BondChoices.AddChoice(StringTable.GetString2(648506), StringTable.GetString2(648544), false);
            BondChoices.AddChoice(StringTable.GetString2(648588), StringTable.GetString2(648626), false);
            BondChoices.AddChoice(StringTable.GetString2(648670), StringTable.GetString2(648708), false);
            BondChoices.AddChoice(StringTable.GetString2(11784), StringTable.GetString2(30860), false);
            BondChoices.AddChoice(StringTable.GetString2(31012), StringTable.GetString2(31012), false);
            BondChoices.AddChoice(StringTable.GetString2(12478), StringTable.GetString2(176228), false);
            BondChoices.AddChoice(StringTable.GetString2(12514), StringTable.GetString2(176284), false);
            BondChoices.AddChoice(StringTable.GetString2(30210), StringTable.GetString2(32698), false);
            BondChoices.AddChoice(StringTable.GetString2(648752), StringTable.GetString2(648792), false);
            BondChoices.AddChoice(StringTable.GetString2(648826), StringTable.GetString2(648858), false);
            BondChoices.AddChoice(StringTable.GetString2(648902), StringTable.GetString2(648948), false);
            BondChoices.AddChoice(StringTable.GetString2(648986), StringTable.GetString2(649018), false);
            BondChoices.AddChoice(StringTable.GetString2(32598), StringTable.GetString2(32542), false);
            BondChoices.AddChoice(StringTable.GetString2(169074), StringTable.GetString2(65976), false);
            BondChoices.AddChoice(StringTable.GetString2(36596), StringTable.GetString2(36596), false);
            BondChoices.AddChoice(StringTable.GetString2(36484), StringTable.GetString2(36484), false);
            BondChoices.AddChoice(StringTable.GetString2(29764), StringTable.GetString2(33522), false);
            BondChoices.AddChoice(StringTable.GetString2(11760), StringTable.GetString2(1139686), false);
            BondChoices.AddChoice(StringTable.GetString2(30010), StringTable.GetString2(1139736), false);
            BondChoices.AddChoice(StringTable.GetString2(30060), StringTable.GetString2(1139786), false);
            BondChoices.AddChoice(StringTable.GetString2(30110), StringTable.GetString2(1139836), false);
            BondChoices.AddChoice(StringTable.GetString2(30160), StringTable.GetString2(1139886), false);
            BondChoices.AddChoice(StringTable.GetString2(80158), StringTable.GetString2(80194), false);
            // Takes one entry from the database structure. Whether field-based choices are added
            // depends on the type of that entry.
            object vStructure = DatabaseProperties.Structure[38];
            // With the is test, field choices are added only when the entry is a
            // FieldInfoCollection; a null or any other object skips the loop.
            if (vStructure is FieldInfoCollection)
            {
                // foreach casts each element to TableFieldInfo, so an element of an incompatible
                // type would throw InvalidCastException here.
                foreach (TableFieldInfo tFld in vStructure as FieldInfoCollection)
                {
                    // The raw field name is the choice key, and the display text is a fixed
                    // string-table prefix followed by that name. A field called Amount would get
                    // the key Amount and the display text prefix plus Amount.
                    BondChoices.AddChoice(tFld.Name, StringTable.GetString2(1210728) + tFld.Name, false);
                }
            }

            ExtraChoices.AddChoice(StringTable.GetString2(46470), StringTable.GetString2(1375258), false);
            ExtraChoices.AddChoice(StringTable.GetString2(649282), StringTable.GetString2(649322), false);
            ExtraChoices.AddChoice(StringTable.GetString2(438548), StringTable.GetString2(649368), false);
            ExtraChoices.AddChoice(StringTable.GetString2(80656), StringTable.GetString2(649418), false);
            ExtraChoices.AddChoice(StringTable.GetString2(649478), StringTable.GetString2(649502), false);
            // OnChoiceChecked watches this entry's key, and its checked state helps decide whether
            // SecondaryModeCombo is enabled.
            ExtraChoices.AddChoice(StringTable.GetString2(649566), StringTable.GetString2(649596), false);
            ExtraChoices.AddChoice(StringTable.GetString2(649638), StringTable.GetString2(649694), false);
            ExtraChoices.AddChoice(StringTable.GetString2(80678), StringTable.GetString2(62558), false);
            ExtraChoices.AddChoice(StringTable.GetString2(80766), StringTable.GetString2(649758), true);
            ExtraChoices.AddChoice(StringTable.GetString2(80732), StringTable.GetString2(80932), true);
            ExtraChoices.AddChoice(StringTable.GetString2(80798), StringTable.GetString2(1375308), true);
            ExtraChoices.AddChoice(StringTable.GetString2(81038), StringTable.GetString2(649832), true);
            ExtraChoices.AddChoice(StringTable.GetString2(81010), StringTable.GetString2(81092), true);
            ExtraChoices.AddChoice(StringTable.GetString2(1375402), StringTable.GetString2(1375430), true);
            ExtraChoices.AddChoice(StringTable.GetString2(81188), StringTable.GetString2(649898), true);
            ExtraChoices.AddChoice(StringTable.GetString2(81162), StringTable.GetString2(81238), true);
            ExtraChoices.AddChoice(StringTable.GetString2(1375516), StringTable.GetString2(1375542), true);
            ExtraChoices.AddChoice(StringTable.GetString2(81386), StringTable.GetString2(649962), true);
            ExtraChoices.AddChoice(StringTable.GetString2(81352), StringTable.GetString2(650034), true);
            ExtraChoices.AddChoice(StringTable.GetString2(1375626), StringTable.GetString2(1375660), true);
            ExtraChoices.AddChoice(StringTable.GetString2(81330), StringTable.GetString2(1375752), true);
            ExtraChoices.AddChoice(StringTable.GetString2(81306), StringTable.GetString2(1375814), true);
            ExtraChoices.AddChoice(StringTable.GetString2(1375880), StringTable.GetString2(1375904), true);
            ExtraChoices.AddChoice(StringTable.GetString2(650110), StringTable.GetString2(650152), false);
            ExtraChoices.AddChoice(StringTable.GetString2(25656), StringTable.GetString2(62902), false);
            ExtraChoices.AddChoice(StringTable.GetString2(25910), StringTable.GetString2(62978), false);
            ExtraChoices.AddChoice(StringTable.GetString2(25942), StringTable.GetString2(1375986), false);
            ExtraChoices.AddChoice(StringTable.GetString2(29650), StringTable.GetString2(1376028), false);
            ExtraChoices.AddChoice(StringTable.GetString2(25610), StringTable.GetString2(82266), false);
            ExtraChoices.AddChoice(StringTable.GetString2(22180), StringTable.GetString2(1376086), true);
            ExtraChoices.AddChoice(StringTable.GetString2(1080104), StringTable.GetString2(1376158), false);

            // View mode items are numbered 0 to 4, and their texts pass through Translator.Term.
            // The number 2 is what OnChoiceChecked tests to allow the secondary mode.
            ViewModeCombo.AddItem(0, Translator.Term(StringTable.GetString2(6034)));
            ViewModeCombo.AddItem(1, Translator.Term(StringTable.GetString2(592436)));
            ViewModeCombo.AddItem(2, Translator.Term(StringTable.GetString2(650200)));
            ViewModeCombo.AddItem(3, Translator.Term(StringTable.GetString2(650226)));
            ViewModeCombo.AddItem(4, Translator.Term(StringTable.GetString2(650290)));

            // DisplayCombo texts go straight from the string table without going through
            // Translator.Term.
            DisplayCombo.AddItem(0, StringTable.GetString2(12122));
            DisplayCombo.AddItem(1, StringTable.GetString2(1376204));
            DisplayCombo.AddItem(2, StringTable.GetString2(1376234));
            DisplayCombo.DefaultValue = 0;

            SecondaryModeCombo.AddItem(0, Translator.Term(StringTable.GetString2(22756)));
            SecondaryModeCombo.AddItem(1, Translator.Term(StringTable.GetString2(511774)));

            // The chained assignment gives both ViewModeCombo and SecondaryModeCombo a default of
            // item 0.
            ViewModeCombo.DefaultValue = SecondaryModeCombo.DefaultValue = 0;


            // The currency search starts from the database's default currency and not from a fixed
            // value.
            CurrencySearch.DefaultValue = DatabaseProperties.DefaultCurrency;

            // Subscribing after all choices are loaded means no ItemChecked events raised while
            // items were being added above reach OnChoiceChecked.
            ExtraChoices.ItemChecked += OnChoiceChecked;

            // Each supported file becomes an item whose key is its FileType cast to int. The term
            // is translated through ProgramLanguage only when NeedTranslate is set; otherwise
            // FileTerm is shown as is.
            foreach (spSupportedFile file in ExternalValues.FileTools.SupportedFiles)
                FileTypeCombo.AddItem((int)file.FileType, file.NeedTranslate ? ProgramLanguage.Term(file.FileTerm) : file.FileTerm);

            FileTypeCombo.DefaultValue = 0;

        }

        /// <summary>
        /// Reacts to a choice in ExtraChoices being checked or unchecked, with two separate rules.
        /// The secondary-mode rule runs every time. The AddMissingChoice rule runs only when
        /// InShowData is false.
        /// </summary>
        private void OnChoiceChecked(object sender, ItemCheckedEventArgs e)
        {
            // Example: with ViewModeCombo.ItemData at 2 and the choice unchecked, the combo is
            // enabled. Checking the choice, or having any other view mode, disables it.
            if (e.Item.Name == StringTable.GetString2(649566))
                SecondaryModeCombo.Enabled = ViewModeCombo.ItemData == 2 && !ExtraChoices[StringTable.GetString2(649566)].Checked;
            // Placed after the secondary-mode update, so that update still happens while data is
            // being shown; only the AddMissingChoice step is skipped then.
            if (InShowData) return;
            // The item name is upper-cased before the comparison, so it matches only when the
            // string-table value is also in upper case.
            if (e.Item.Name.ToUpper() == StringTable.GetString2(650320))
                AddMissingChoice();
        }
    }
}
