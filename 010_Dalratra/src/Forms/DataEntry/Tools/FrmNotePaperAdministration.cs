/*
 * Sets up a data-entry form whose option lists and combo sources are built only when FormLoaded
 * fires, not in the constructor. Checking items in chkOnly drives two things: whether the two
 * account searches are required, and whether the digital-method combo is shown. The two account
 * searches fill each other in when one of them changes. Every update passes through two
 * BeforeDataUpdate handlers. The one wired in the designer resets the hidden circle count to 3.
 * The one added in the constructor compares database lookups for CurrentGuide with a checked
 * option and can cancel the save. Inserts also reset the circle count to 3.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Explorer;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmNotePaperAdministration : FormDataEntry
    {
        /// <summary>
        /// InitializeComponent has to run first, because it creates addButton and both search
        /// controls before they are used here. It also subscribes the designer's BeforeDataUpdate
        /// handler, so that handler runs before the check handler added below.
        /// </summary>
        public FrmNotePaperAdministration()
        {
            InitializeComponent();
            addButton.Visible = false;

            BeforeDataUpdate += FrmNotePaperAdministration_CheckBeforeUpdate;

            // The two handlers mirror each other. When one account's upper-cased value compares
            // equal to ProductCategories.Length, it takes the other account's value.
            StateHolder31.Attach(srchDefaultHand, new EventHandler(cat_SafetyRules), StateHolder31.Value04);
            StateHolder31.Attach(srchSaveAs, new EventHandler(cat_SaveAs), StateHolder31.Value04);
        }
        /// <summary>
        /// Only srchSaveAs is written here. srchDefaultHand is copied as it is, without applying
        /// the same test to it.
        /// </summary>
        void cat_SaveAs(object c, EventArgs e)
        {
            if (ProductCategories.Compare(TextConverter.ToUpperText(srchSaveAs.Value, TextConverter.Slot11), ProductCategories.Length) == 0)
                srchSaveAs.Value = srchDefaultHand.Value;
        }
        void cat_SafetyRules(object c, EventArgs e)
        {
            if (ProductCategories.Compare(TextConverter.ToUpperText(srchDefaultHand.Value, TextConverter.Slot11), ProductCategories.Length) == 0)
                srchDefaultHand.Value = srchSaveAs.Value;
        }
        /// <summary>
        /// This handler is attached at the end of CreateChkListDefaults, so it is not subscribed
        /// while the choices are being added. Until it first runs, both account searches keep the
        /// IsNeeded = false value set in the designer.
        /// </summary>
        private void chkOnly_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // The item text is upper-cased before it is matched. When the conversion yields null,
            // the visibility step is skipped, but the required flags below are still recomputed.
            var text = TextConverter.ToUpperText(CheckedItemReader.GetItem(e, CheckedItemReader.ItemProperty), TextConverter.Slot06);
            if (text != null)
            {
                // cmbDigitalMethod starts hidden in the designer. It follows the checked state of
                // this one item, and changes to other items leave it as it is.
                if (StringMatcher.MatchesText(text, StringTable.StringTable.GetString2(646672), StringMatcher.EqualsOperation))
                    SlotHolderV.Apply(cmbDigitalMethod, WorkbookHolder.MoveNext(CheckedItemReader.GetItem(e, CheckedItemReader.ItemProperty), WorkbookHolder.Checked), SlotHolderV.Visible);
            }
            // Both required flags are recomputed on every check change, whichever item changed.
            // For example, when the 437990 item is checked and the 649282 item is unchecked,
            // srchSaveAs becomes required; checking 649282 makes it optional again. The keys
            // looked up here must match keys added in CreateChkListDefaults.
            srchSaveAs.IsNeeded = WorkbookHolder.MoveNext(chkOnly[StringTable.StringTable.GetString2(437990)], WorkbookHolder.Checked) && !WorkbookHolder.MoveNext(chkOnly[StringTable.StringTable.GetString2(649282)], WorkbookHolder.Checked);
            // This uses the same rule as srchSaveAs, but the exclusion comes from the 1563170
            // item. With the defaults from CreateChkListDefaults, only 437990 is checked, so both
            // searches become required once this handler runs.
            srchDefaultHand.IsNeeded = WorkbookHolder.MoveNext(chkOnly[StringTable.StringTable.GetString2(437990)], WorkbookHolder.Checked) && !WorkbookHolder.MoveNext(chkOnly[StringTable.StringTable.GetString2(1563170)], WorkbookHolder.Checked);
        }

        /// <summary>
        /// A query text is built by joining string-table entries around CurrentGuide, and a number
        /// is read through direct access. The two further lookups run only when that number differs
        /// from the checked state of the 646672 item, taken as a number.
        /// </summary>
        private void FrmNotePaperAdministration_CheckBeforeUpdate(object c, System.ComponentModel.CancelEventArgs e)
        {
            if (Dalratra.Classes.Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(647698), CurrentGuide, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), Dalratra.Classes.DataAccessingType.DirectAccess) != SlotHolderBA.ToNumber(WorkbookHolder.MoveNext(chkOnly[StringTable.StringTable.GetString2(646672)], WorkbookHolder.Checked), SlotHolderBA.ToDouble))
            {
                // The lookups are tried in order. The second one runs only when the first is not
                // above zero. Either one being positive shows the same message and cancels the
                // update.
                if (Dalratra.Classes.Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(647792), CurrentGuide, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), Dalratra.Classes.DataAccessingType.DirectAccess) > 0)
                {
                    Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(647886));
                    SlotHolderV.Apply(e, true, SlotHolderV.Cancel);
                }
                else if (Dalratra.Classes.Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1563228), CurrentGuide, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), Dalratra.Classes.DataAccessingType.DirectAccess) > 0)
                {
                    Dalratra.Classes.Functions.MsgBox(StringTable.StringTable.GetString2(647886));
                    SlotHolderV.Apply(e, true, SlotHolderV.Cancel);
                }
            }
        }

        /// <summary>
        /// Each AddChoice takes two string-table entries and a flag for the initial checked state.
        /// The chkOnly keys read by chkOnly_ItemChecked and the update check are added here, so
        /// these two places must stay in step.
        /// </summary>
        private void CreateChkListDefaults()
        {
            chkListShow.AddChoice(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(12478), true);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(12514), true);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(83526), StringTable.StringTable.GetString2(12554), true);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(168556), StringTable.StringTable.GetString2(168574), false);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(13206), StringTable.StringTable.GetString2(13206), true);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(30860), false);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(442434), StringTable.StringTable.GetString2(662420), true);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(438374), StringTable.StringTable.GetString2(440186), true);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(254202), StringTable.StringTable.GetString2(254228), true);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(254044), StringTable.StringTable.GetString2(254044), true);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(31012), StringTable.StringTable.GetString2(31012), false);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(176228), false);
            chkListShow.AddChoice(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(176284), false);


            // All three print choices start checked.
            chkListPrint.AddChoice(StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(302492), true);
            chkListPrint.AddChoice(StringTable.StringTable.GetString2(12598), StringTable.StringTable.GetString2(180100), true);
            chkListPrint.AddChoice(StringTable.StringTable.GetString2(19232), StringTable.StringTable.GetString2(19254), true);


            // Of these choices, 437990 and the later 80766 to 81352 group start checked; the rest
            // start unchecked.
            chkOnly.AddChoice(StringTable.StringTable.GetString2(438548), StringTable.StringTable.GetString2(649368), false);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(649282), StringTable.StringTable.GetString2(1563342), false);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(1563170), StringTable.StringTable.GetString2(1563410), false);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(1563484), StringTable.StringTable.GetString2(1563536), false);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(437990), StringTable.StringTable.GetString2(1563596), true);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(649638), StringTable.StringTable.GetString2(649694), false);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(1563650), StringTable.StringTable.GetString2(1563692), false);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(646672), StringTable.StringTable.GetString2(650200), false);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(80766), StringTable.StringTable.GetString2(649758), true);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(80732), StringTable.StringTable.GetString2(80932), true);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(81038), StringTable.StringTable.GetString2(649832), true);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(81010), StringTable.StringTable.GetString2(81092), true);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(81188), StringTable.StringTable.GetString2(649898), true);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(81162), StringTable.StringTable.GetString2(81238), true);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(81386), StringTable.StringTable.GetString2(649962), true);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(81352), StringTable.StringTable.GetString2(650034), true);
            chkOnly.AddChoice(StringTable.StringTable.GetString2(25610), StringTable.StringTable.GetString2(82266), false);

            StateHolder92.Apply(DrawerOptions.GetColumn(chkOnly.MyView.Columns, 0, DrawerOptions.Item), ProductCategories.Compare(this, ProductCategories.OwnerValue), StateHolder92.Width);

            // Because cmbDigitalMethod's ValueType is ValueMember, the value saved to
            // DigitalMethodGUID comes from the int column, either 0 or 1. The display column holds
            // translated text.
            DataTable digitalMethods = new DataTable();
            digitalMethods.Columns.Add(StringTable.StringTable.GetString2(5704), typeof(int));
            digitalMethods.Columns.Add(StringTable.StringTable.GetString2(174788), typeof(string));
            digitalMethods.Rows.Add(0, Translator.Term(StringTable.StringTable.GetString2(22756)));
            digitalMethods.Rows.Add(1, Translator.Term(StringTable.StringTable.GetString2(511774)));
            ComboSourceBinder.SetCellValue2(cmbDigitalMethod, digitalMethods, ComboSourceBinder.DataSource);
            // The value and display member keys are the same entries used as column names above.
            // If one side changes without the other, the binding breaks.
            CommandHolder.Apply(cmbDigitalMethod, StringTable.StringTable.GetString2(5704), CommandHolder.ValueMember);
            CommandHolder.Apply(cmbDigitalMethod, StringTable.StringTable.GetString2(174788), CommandHolder.DisplayMember);
            // srchCurrency is marked required in the designer, so its default key comes from the
            // database's default currency.
            srchCurrency.DefaultKey = DatabaseProperties.DefaultCurrency;
            // Subscribing only after all chkOnly choices exist keeps the handler's indexer lookups
            // from running against a partly filled list.
            chkOnly.MyView.ItemChecked += chkOnly_ItemChecked;

            // Three options, numbered 0 to 2. grpPrinter starts hidden and is shown by
            // cmbText4HC_Changed.
            DataTable printOptions = new DataTable();
            printOptions.Columns.Add(StringTable.StringTable.GetString2(5704), typeof(int));
            printOptions.Columns.Add(StringTable.StringTable.GetString2(174788), typeof(string));
            printOptions.Rows.Add(0, Translator.Term(StringTable.StringTable.GetString2(12122)));
            printOptions.Rows.Add(1, Translator.Term(StringTable.StringTable.GetString2(1563738)));
            printOptions.Rows.Add(2, Translator.Term(StringTable.StringTable.GetString2(1563762)));
            ComboSourceBinder.SetCellValue2(cmbText4HC, printOptions, ComboSourceBinder.DataSource);
            CommandHolder.Apply(cmbText4HC, StringTable.StringTable.GetString2(5704), CommandHolder.ValueMember);
            CommandHolder.Apply(cmbText4HC, StringTable.StringTable.GetString2(174788), CommandHolder.DisplayMember);
            SlotHolderAM.AttachHandler(cmbText4HC, new EventHandler(cmbText4HC_Changed), SlotHolderAM.Slot09);

            // cmbDefSignAll is bound to defaultOptions itself. cmbDefSelectAll is bound to a table
            // that SlotHolder06.GetTable2 produces from defaultOptions.
            DataTable defaultOptions = new DataTable();
            defaultOptions.Columns.Add(StringTable.StringTable.GetString2(5704), typeof(int));
            defaultOptions.Columns.Add(StringTable.StringTable.GetString2(174788), typeof(string));
            defaultOptions.Rows.Add(0, Translator.Term(StringTable.StringTable.GetString2(1563792)));
            defaultOptions.Rows.Add(1, Translator.Term(StringTable.StringTable.GetString2(253608)));
            ComboSourceBinder.SetCellValue2(cmbDefSignAll, defaultOptions, ComboSourceBinder.DataSource);
            ComboSourceBinder.SetCellValue2(cmbDefSelectAll, SlotHolder06.GetTable2(defaultOptions, SlotHolder06.Slot5), ComboSourceBinder.DataSource);
            CommandHolder.Apply(cmbDefSignAll, StringTable.StringTable.GetString2(5704), CommandHolder.ValueMember);
            CommandHolder.Apply(cmbDefSelectAll, StringTable.StringTable.GetString2(5704), CommandHolder.ValueMember);
            CommandHolder.Apply(cmbDefSignAll, StringTable.StringTable.GetString2(174788), CommandHolder.DisplayMember);
            CommandHolder.Apply(cmbDefSelectAll, StringTable.StringTable.GetString2(174788), CommandHolder.DisplayMember);
        }

        /// <summary>
        /// grpPrinter is visible only while this check on cmbText4HC gives a value above zero.
        /// Otherwise it is hidden again.
        /// </summary>
        private void cmbText4HC_Changed(object sender, EventArgs e)
        {
            grpPrinter.Visible = ProductCategories.Compare(cmbText4HC, ProductCategories.SelectedIndex) > 0;
        }

        /// <summary>
        /// The lists are built before SharedStateI is applied to chkOnly, so that call sees the
        /// full set of choices.
        /// </summary>
        private void FrmNotePaperAdministration_FormLoaded(object sender, EventArgs e)
        {
            CreateChkListDefaults();
            SharedStateI.Apply(chkOnly, SharedStateI.Mode);
        }

        /// <summary>
        /// numCircleNumberCount is hidden in the designer, so users cannot edit it. Every insert
        /// writes 3 into CircleNumberCount, whatever the control held before.
        /// </summary>
        private void FrmNotePaperAdministration_BeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            numCircleNumberCount.Number = 3;
        }

        /// <summary>
        /// Update gets the same reset as insert. This handler is subscribed first, so it runs
        /// before the constructor's check, which may still cancel the save.
        /// </summary>
        private void FrmNotePaperAdministration_BeforeDataUpdate(object sender, System.ComponentModel.CancelEventArgs e)
        {
            numCircleNumberCount.Number = 3;
        }
    }
}
