/*
 * Fills the options form and trims it for the current user group. InitializeControls adds a long
 * run of primary choices and three secondary choices, all starting as SpBoolean.NotSet, loads two
 * default account searches from DatabaseProperties, and fills optionCombo with five keyed items.
 * ApplyAccessRights opens one reader for the current group and, for non-admin groups, passes it to
 * AddToggleButton for each of five navigation toggle buttons. AddToggleButton removes a button,
 * plus the control right after it in navigationBar, unless the group's access value for it is
 * positive. The two change handlers share the isUpdating flag so each can reset its counterpart
 * value without setting off the other handler.
 */
using Dalratra.Classes;
namespace Dalratra.Forms.Tools {
    public partial class FrmOptions : Dalratra.Controls.Forms.XtrForm {
        /// <summary>
        /// Each choice is added with a pair of strings from StringTable and the NotSet state, so no
        /// option starts checked or unchecked; the calls run in order, so the order of the lines is
        /// the order the choices are added.
        /// </summary>
        private void InitializeControls() {
            AddPrimaryChoice(StringTable.StringTable.GetString2(350834), StringTable.StringTable.GetString2(350898), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(217682), StringTable.StringTable.GetString2(351002), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(351076), StringTable.StringTable.GetString2(351134), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(345092), StringTable.StringTable.GetString2(351202), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(351266), StringTable.StringTable.GetString2(351328), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(351402), StringTable.StringTable.GetString2(351458), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(351524), StringTable.StringTable.GetString2(351578), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(208382), StringTable.StringTable.GetString2(351642), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(351716), StringTable.StringTable.GetString2(351776), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(134690), StringTable.StringTable.GetString2(302), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(21436), StringTable.StringTable.GetString2(351872), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(217636), StringTable.StringTable.GetString2(351962), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(179438), StringTable.StringTable.GetString2(352012), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(352114), StringTable.StringTable.GetString2(352160), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(25724), StringTable.StringTable.GetString2(352212), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(352340), StringTable.StringTable.GetString2(352412), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(352498), StringTable.StringTable.GetString2(352576), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(352664), StringTable.StringTable.GetString2(352738), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(352820), StringTable.StringTable.GetString2(352894), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(352976), StringTable.StringTable.GetString2(353034), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(353100), StringTable.StringTable.GetString2(353152), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(353210), StringTable.StringTable.GetString2(353262), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(353320), StringTable.StringTable.GetString2(353366), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(134630), StringTable.StringTable.GetString2(353418), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(26046), StringTable.StringTable.GetString2(353488), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(353534), StringTable.StringTable.GetString2(353594), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(1332), StringTable.StringTable.GetString2(353684), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(353762), StringTable.StringTable.GetString2(353810), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(179534), StringTable.StringTable.GetString2(353858), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(145652), StringTable.StringTable.GetString2(353916), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(129522), StringTable.StringTable.GetString2(285596), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(353958), StringTable.StringTable.GetString2(354002), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(257126), StringTable.StringTable.GetString2(354086), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(135946), StringTable.StringTable.GetString2(354112), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(354174), StringTable.StringTable.GetString2(354210), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(208446), StringTable.StringTable.GetString2(354308), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(211624), StringTable.StringTable.GetString2(48432), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(211716), StringTable.StringTable.GetString2(48606), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(211674), StringTable.StringTable.GetString2(48770), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(211584), StringTable.StringTable.GetString2(48930), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(354360), StringTable.StringTable.GetString2(354410), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(354476), StringTable.StringTable.GetString2(354526), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(354592), StringTable.StringTable.GetString2(354642), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(354708), StringTable.StringTable.GetString2(354758), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(354824), StringTable.StringTable.GetString2(354874), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(354940), StringTable.StringTable.GetString2(354986), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(355064), StringTable.StringTable.GetString2(355106), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(355172), StringTable.StringTable.GetString2(355210), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(355280), StringTable.StringTable.GetString2(355318), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(168432), StringTable.StringTable.GetString2(355360), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(355428), StringTable.StringTable.GetString2(355496), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(348316), StringTable.StringTable.GetString2(355572), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(348244), StringTable.StringTable.GetString2(355650), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(355738), StringTable.StringTable.GetString2(350194), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(355812), StringTable.StringTable.GetString2(350038), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(355880), StringTable.StringTable.GetString2(349880), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(355948), StringTable.StringTable.GetString2(356010), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(356080), StringTable.StringTable.GetString2(356126), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(356202), StringTable.StringTable.GetString2(356246), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(15980), StringTable.StringTable.GetString2(356324), SpBoolean.NotSet);
            // This choice is added only when ProgramProperties.SpecialVersion is false; with it
            // set, the list has one entry fewer and every later choice is added one position
            // earlier.
            if (!Dalratra.Classes.ProgramProperties.SpecialVersion) AddPrimaryChoice(StringTable.StringTable.GetString2(356374), StringTable.StringTable.GetString2(356418), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(356490), StringTable.StringTable.GetString2(356548), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(356632), StringTable.StringTable.GetString2(356680), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(356758), StringTable.StringTable.GetString2(356814), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(168960), StringTable.StringTable.GetString2(356906), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(356944), StringTable.StringTable.GetString2(356978), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(357036), StringTable.StringTable.GetString2(357088), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(357158), StringTable.StringTable.GetString2(357192), SpBoolean.NotSet);
            AddPrimaryChoice(StringTable.StringTable.GetString2(22294), StringTable.StringTable.GetString2(357258), SpBoolean.NotSet);
            // Both account searches start from the database-wide defaults, so the form shows the
            // stored values before the user changes anything.
            DefaultBalanceSheetAccountSearch.Value = DatabaseProperties.DefaultBalanceSheetAccount;
            DefaultTradingAccountSearch.Value = DatabaseProperties.DefaultTradingAccount;
            // The secondary choices are added separately from the primary run and also start as
            // NotSet.
            AddSecondaryChoice(StringTable.StringTable.GetString2(129236), StringTable.StringTable.GetString2(357326), SpBoolean.NotSet);
            AddSecondaryChoice(StringTable.StringTable.GetString2(357398), StringTable.StringTable.GetString2(357486), SpBoolean.NotSet);
            AddSecondaryChoice(StringTable.StringTable.GetString2(357592), StringTable.StringTable.GetString2(174040), SpBoolean.NotSet);
            // Item keys run 0 to 4 in the order added, and each label goes through Term before
            // display. Code that reads the selected key relies on these numbers, so renumbering or
            // reordering them changes what a stored key means.
            optionCombo.AddItem(0, Term(StringTable.StringTable.GetString2(12122)));
            optionCombo.AddItem(1, Term(StringTable.StringTable.GetString2(357642)));
            optionCombo.AddItem(2, Term(StringTable.StringTable.GetString2(357656)));
            optionCombo.AddItem(3, Term(StringTable.StringTable.GetString2(357684)));
            optionCombo.AddItem(4, Term(StringTable.StringTable.GetString2(357700)));
            // Passes the first item of OtherCheckBoxes.Columns, the number 400 and StateHolder92's
            // current Width to StateHolder92.Apply, so it runs after all choices are in place.
            StateHolder92.Apply(DrawerOptions.GetItem(OtherCheckBoxes.Columns, 0, DrawerOptions.Item), 400, StateHolder92.Width);
        }
        /// <summary>
        /// Admin groups return at once and keep every toggle button. For other groups one reader is
        /// built from a query that includes Statics.CurrentGroup, and that same reader is passed to
        /// all five AddToggleButton calls, so the group's rights are fetched once.
        /// </summary>
        private void ApplyAccessRights() {
            if (Dalratra.Classes.Statics.IsAdminGroup) return;
            Dalratra.Classes.TBReader reader = Dalratra.Classes.Functions.GetTBReader(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(357714), Dalratra.Classes.Statics.CurrentGroup, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Default);
            // accessToggleFour is handled before accessToggleThree. Each call looks up its
            // button's neighbour itself, so removals made by earlier calls don't change which
            // control a later call removes with its button.
            AddToggleButton(accessToggleOne, reader);
            AddToggleButton(accessToggleTwo, reader);
            AddToggleButton(accessToggleFour, reader);
            AddToggleButton(accessToggleThree, reader);
            AddToggleButton(accessToggleFive, reader);
        }
        /// <summary>
        /// Keeps the button if the group has a positive access value for it. Otherwise it removes
        /// the button and the control that follows it in navigationBar, and first moves the checked
        /// state to ELplioty6Xy if needed.
        /// </summary>
        private void AddToggleButton(Dalratra.Controls.Ribbon.ObdavoToggleButton button, Dalratra.Classes.TBReader reader) {
            // The neighbour is found by taking the button's index in navigationBar.Controls and
            // adding one. It has to be read here, before any removal, because removing the button
            // shifts every later index down by one.
            System.Windows.Forms.Control nextControl = ControlIndexer.GetItem(navigationBar.Controls, LanguageOptions.IndexOf(navigationBar.Controls, button, LanguageOptions.IndexOfCall) + 1, ControlIndexer.Item);
            // The per-button query is built from the button's text in upper case, so two buttons
            // whose texts differ only by case get the same access row.
            System.Data.DataTable table = reader.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(357796), TextAccessor.ToUpperText(button, TextAccessor.Slot02), StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));
            // The access value is read only when the comparison reports more rows than
            // ProductCategories.Count. With no matching row the button is always removed.
            if (ProductCategories.Compare(SlotHolder02.GetRows(table, SlotHolder02.Rows), ProductCategories.Count) > 0) {
                // Only the first row is read. Its named column goes through Functions.CInt, and
                // any value above zero returns early and keeps the button. For example, a value of
                // 1 keeps it, while 0 or a negative value falls through to removal.
                if (Dalratra.Classes.Functions.CInt(RhoTwoStateHolder.GetRowValue(NavigationBar.GetItem(SlotHolder02.GetRows(table, SlotHolder02.Rows), 0, NavigationBar.Item), StringTable.StringTable.GetString2(357830), RhoTwoStateHolder.Item)) > 0) return;
            }
            // When WorkbookHolder.MoveNext reports true for this button, it is unchecked and
            // ELplioty6Xy is checked. This way a button that is about to leave the bar doesn't
            // stay the checked one.
            if (WorkbookHolder.MoveNext(button, WorkbookHolder.Lambda)) {
                MenuItems.SetState(button, false, MenuItems.Checked);
                MenuItems.SetState(ELplioty6Xy, true, MenuItems.Checked);
            }
            // The neighbouring control goes first and the button second. Both references were
            // taken before either removal, so this order doesn't change which controls are
            // removed.
            TransformHolder.Remove(navigationBar.Controls, nextControl, TransformHolder.Add);
            TransformHolder.Remove(navigationBar.Controls, button, TransformHolder.Add);
        }
        /// <summary>
        /// Resets LockDaysCount to zero through ScoreBoard.SetValue. The value set here can raise
        /// another change event. isUpdating is true while it is set, so that handler, this one or
        /// OnDateChanged, returns at once instead of clearing its own value in turn.
        /// </summary>
        private void OnAmountChanged(object sender, System.EventArgs e) {
            if (isUpdating) return;
            isUpdating = true;
            ScoreBoard.SetValue(LockDaysCount, new decimal(0), ScoreBoard.Value);
            isUpdating = false;
        }
        /// <summary>
        /// Sets LockDate.DateValue to 0 under the same shared isUpdating guard as OnAmountChanged.
        /// Because both handlers check the one flag, a reset made by either of them never sets off
        /// the other. Only a change made while the flag is false clears the counterpart.
        /// </summary>
        private void OnDateChanged(object sender, System.EventArgs e) {
            if (isUpdating) return;
            isUpdating = true;
            LockDate.DateValue = 0d;
            isUpdating = false;
        }
    }
}
