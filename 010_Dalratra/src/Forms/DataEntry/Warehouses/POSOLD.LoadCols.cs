/*
 * Sets up the item grid of the POSOLD data-entry form and triggers discount recalculation from two
 * UI events. LoadCols registers every grid column and hidden special value in one sequence of
 * calls, using keys and captions taken from Localization.StringTable by numeric id. Several
 * columns name other columns by those same ids, so the grid's keys tie the calls together. The
 * layout depends on form state that must be set before LoadCols runs: SrhPOSType, priceLookup and
 * AgentSearch. Both handlers feed RecalculateDiscount, and the shown-event handler checks
 * isRatioChanged first.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterData;
using System.Data.SqlClient;
using Xtra.Objects;
using System.Security.Policy;
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POSOLD : FormDataEntry
    {
        /// <summary>
        /// Handles key presses in the search control; only a key code that KeyEventReader reports
        /// as Return triggers RecalculateDiscount, and every other key is ignored.
        /// </summary>
        private void OnSearchKeyDown(object c, KeyEventArgs e)
		{
			if (KeyEventReader.GetKeyCode(e, KeyEventReader.KeyCodeKey) == Keys.Return) RecalculateDiscount();
		}

        /// <summary>
        /// Runs once the form is shown and recalculates only while isRatioChanged is false, so a
        /// form whose ratio was already changed skips this pass.
        /// </summary>
        private void OnFormShown(object c, EventArgs e)
        {
            if (!isRatioChanged) RecalculateDiscount();
        }

        /// <summary>
        /// Adds columns to itemGrid in call order, so moving a call changes the order in which
        /// columns are registered. Ids passed as arguments often repeat another column's key, which
        /// links the columns to each other.
        /// </summary>
        public void LoadCols()
		{
			// First search column, 175 wide, of type Items with no attached control; one argument
			// is id 26258, which is the key of the search column added two lines below.
			itemGrid.AddSearchColumn(Localization.StringTable.GetString2(21854), Translator.Term(Localization.StringTable.GetString2(25644)), Localization.StringTable.GetString2(218394), Localization.StringTable.GetString2(436908), Localization.StringTable.GetString2(436908), true, Localization.StringTable.GetString2(6330), (Control)null, "", "", Localization.StringTable.GetString2(26258), "", "", "", 175, false, Localization.StringTable.GetString2(46156), SearchControlType.Items);
            // Quantity-formatted number column whose last argument, id 22354, is the key of the
            // column added by the branch below.
            itemGrid.AddNumber(Localization.StringTable.GetString2(22378), true, DatabaseProperties.QuantityFormat, "", Localization.StringTable.GetString2(447222), Localization.StringTable.GetString2(22354));
            // Search column keyed 26258 with no search type; it names id 21854, the key of the
            // first search column, so the two refer to each other.
            itemGrid.AddSearchColumn(Localization.StringTable.GetString2(26258), Translator.Term(Localization.StringTable.GetString2(26258)), Localization.StringTable.GetString2(447308), Localization.StringTable.GetString2(190836), Localization.StringTable.GetString2(190836), false, Localization.StringTable.GetString2(5704), (Control)null, Localization.StringTable.GetString2(447324), Localization.StringTable.GetString2(447380), Localization.StringTable.GetString2(447418), Localization.StringTable.GetString2(447458), "", Localization.StringTable.GetString2(21854), 100, false, "", SearchControlType.None);
            itemGrid.AddNumberViewOnly(Localization.StringTable.GetString2(27558), Translator.Term(Localization.StringTable.GetString2(61658)), 125, DatabaseProperties.ValuesFormat, Localization.StringTable.GetString2(447474), Localization.StringTable.GetString2(463710), "", "");
            // Runs a scalar query built from a string-table fragment, the current SrhPOSType.Value
            // and another fragment. A result of 3 takes the first branch, while 0 or a negative
            // result takes the else branch. Both branches add the same column keyed 22354 and
            // differ only in the final argument. The query runs once per LoadCols call, so a later
            // change to SrhPOSType has no effect until LoadCols is called again.
            if (Functions.GetNumber(InstanceHolder26.Concatenate(Localization.StringTable.GetString2(1319778), SrhPOSType.Value, Localization.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.ExecuteScalar) > 0.0)
                itemGrid.AddNumber(Localization.StringTable.GetString2(22354), Translator.Term(Localization.StringTable.GetString2(61682)), false, 125, DatabaseProperties.ValuesFormat, "", Localization.StringTable.GetString2(447626), Localization.StringTable.GetString2(447666));
            else itemGrid.AddNumber(Localization.StringTable.GetString2(22354), Translator.Term(Localization.StringTable.GetString2(61682)), false, 125, DatabaseProperties.ValuesFormat, "", Localization.StringTable.GetString2(447626), Localization.StringTable.GetString2(447418));
            // Three view-only ratio columns, each 100 wide with RatioFormat; their keys 21970,
            // 22000 and 22024 come up again as the last arguments of the three number columns
            // below.
            itemGrid.AddRatioViewOnly(Localization.StringTable.GetString2(21970), Translator.Term(Localization.StringTable.GetString2(79260)), 100, DatabaseProperties.RatioFormat, Localization.StringTable.GetString2(447996), Localization.StringTable.GetString2(448056), Localization.StringTable.GetString2(34266), Localization.StringTable.GetString2(448108));
            itemGrid.AddRatioViewOnly(Localization.StringTable.GetString2(22000), Translator.Term(Localization.StringTable.GetString2(79324)), 100, DatabaseProperties.RatioFormat, Localization.StringTable.GetString2(448160), Localization.StringTable.GetString2(448214), Localization.StringTable.GetString2(34266), Localization.StringTable.GetString2(448266));
            // Its sixth argument, id 22098, is the key of the third number column below.
            itemGrid.AddRatioViewOnly(Localization.StringTable.GetString2(22024), Translator.Term(Localization.StringTable.GetString2(69944)), 100, DatabaseProperties.RatioFormat, Localization.StringTable.GetString2(448312), Localization.StringTable.GetString2(22098), Localization.StringTable.GetString2(448362), Localization.StringTable.GetString2(448388));
            // Number columns 22044 and 22074 name each other as their sixth argument. Each of the
            // three number columns ends with the key of one ratio column above, pairing 22044 with
            // 21970, 22074 with 22000, and 22098 with 22024.
            itemGrid.AddNumber(Localization.StringTable.GetString2(22044), Translator.Term(Localization.StringTable.GetString2(79292)), false, 100, DatabaseProperties.ValuesFormat, Localization.StringTable.GetString2(22074), Localization.StringTable.GetString2(447704), Localization.StringTable.GetString2(21970));
            itemGrid.AddNumber(Localization.StringTable.GetString2(22074), Translator.Term(Localization.StringTable.GetString2(79350)), false, 100, DatabaseProperties.ValuesFormat, Localization.StringTable.GetString2(22044), Localization.StringTable.GetString2(447812), Localization.StringTable.GetString2(22000));
            itemGrid.AddNumber(Localization.StringTable.GetString2(22098), Translator.Term(Localization.StringTable.GetString2(79376)), false, 100, DatabaseProperties.ValuesFormat, "", Localization.StringTable.GetString2(447908), Localization.StringTable.GetString2(22024));
            // Unlike the two earlier search columns, this one is attached to this.priceLookup and
            // uses the Stors search type, so priceLookup must exist before LoadCols runs.
            itemGrid.AddSearchColumn(Localization.StringTable.GetString2(29916), Translator.Term(Localization.StringTable.GetString2(31742)), Localization.StringTable.GetString2(183194), Localization.StringTable.GetString2(183350), Localization.StringTable.GetString2(183350), false, Localization.StringTable.GetString2(6330), (Control)this.priceLookup, 125, SearchControlType.Stors);
            itemGrid.AddText(Localization.StringTable.GetString2(12624));
            // Each of these five extra columns passes id 21854 as its last argument, tying it to
            // the first search column.
            itemGrid.AddExtraCol(Localization.StringTable.GetString2(448522), Translator.Term(Localization.StringTable.GetString2(192466)), Localization.StringTable.GetString2(448550), Localization.StringTable.GetString2(21854));
            itemGrid.AddExtraCol(Localization.StringTable.GetString2(49400), Translator.Term(Localization.StringTable.GetString2(49460)), Localization.StringTable.GetString2(447164), Localization.StringTable.GetString2(21854));
            itemGrid.AddExtraCol(Localization.StringTable.GetString2(49440), Translator.Term(Localization.StringTable.GetString2(49482)), Localization.StringTable.GetString2(447180), Localization.StringTable.GetString2(21854));
            itemGrid.AddExtraCol(Localization.StringTable.GetString2(447196), Translator.Term(Localization.StringTable.GetString2(146286)), Localization.StringTable.GetString2(447004), Localization.StringTable.GetString2(21854));
            itemGrid.AddExtraCol(Localization.StringTable.GetString2(19232), Translator.Term(Localization.StringTable.GetString2(19254)), Localization.StringTable.GetString2(446988), Localization.StringTable.GetString2(21854));
            // Plain text columns that take only a key.
            itemGrid.AddText(Localization.StringTable.GetString2(61976));
            itemGrid.AddText(Localization.StringTable.GetString2(62002));
            itemGrid.AddText(Localization.StringTable.GetString2(62028));
            itemGrid.AddText(Localization.StringTable.GetString2(62054));
            itemGrid.AddText(Localization.StringTable.GetString2(62080));
            // Two special values that take only two arguments, without a source control or column
            // type.
            AddSpecialValue(Localization.StringTable.GetString2(449906), Localization.StringTable.GetString2(449964));
            AddSpecialValue(Localization.StringTable.GetString2(449980), Localization.StringTable.GetString2(450014));
            // Each of these eight hidden special values receives the upper-cased text of
            // AgentSearch's Slot02. The argument is read when the call runs, so it reflects
            // AgentSearch at that moment and is read once per call.
            AddSpecialValue(Localization.StringTable.GetString2(147120), Localization.StringTable.GetString2(450030), ControlTextReader.ToUpperText(AgentSearch, ControlTextReader.Slot02), ValueColType.HiddenColumn);
            AddSpecialValue(Localization.StringTable.GetString2(147186), Localization.StringTable.GetString2(450046), ControlTextReader.ToUpperText(AgentSearch, ControlTextReader.Slot02), ValueColType.HiddenColumn);
            AddSpecialValue(Localization.StringTable.GetString2(146286), Localization.StringTable.GetString2(450062), ControlTextReader.ToUpperText(AgentSearch, ControlTextReader.Slot02), ValueColType.HiddenColumn);
            AddSpecialValue(Localization.StringTable.GetString2(146304), Localization.StringTable.GetString2(450078), ControlTextReader.ToUpperText(AgentSearch, ControlTextReader.Slot02), ValueColType.HiddenColumn);
            AddSpecialValue(Localization.StringTable.GetString2(146352), Localization.StringTable.GetString2(450094), ControlTextReader.ToUpperText(AgentSearch, ControlTextReader.Slot02), ValueColType.HiddenColumn);
            AddSpecialValue(Localization.StringTable.GetString2(146392), Localization.StringTable.GetString2(450110), ControlTextReader.ToUpperText(AgentSearch, ControlTextReader.Slot02), ValueColType.HiddenColumn);
            AddSpecialValue(Localization.StringTable.GetString2(147366), Localization.StringTable.GetString2(450126), ControlTextReader.ToUpperText(AgentSearch, ControlTextReader.Slot02), ValueColType.HiddenColumn);
            AddSpecialValue(Localization.StringTable.GetString2(147354), Localization.StringTable.GetString2(450142), ControlTextReader.ToUpperText(AgentSearch, ControlTextReader.Slot02), ValueColType.HiddenColumn);
        }
    }
}
