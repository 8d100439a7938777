/*
 * Event handlers for this report form: one resets the period and option combos through holder
 * objects, one shows a tip on the period combo when its current text equals either of two table
 * strings, and one registers two category search fields.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using FastReport;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;
using FastReport.Utils;

namespace Dalratra.Forms.Reports
{
    using StringTable = global::StringTable.StringTable;
    /// <summary>
    /// تقرير ربحية بنود الفواتير
    /// </summary>
    public partial class ProfitabilityOfBillsItems : FinalReport
    {
        private void ResetCombos(object c, EventArgs e)
        {
            GammaFourStateHolder.Apply(PeriodCombo, 0, GammaFourStateHolder.SelectedIndex);
            SlotHolderV.Apply(optionCombo, false, SlotHolderV.Visible);
        }

        private void ShowItemTip(object c, EventArgs e)
        {
            string n = Functions.CString(SlotHolderA.ReadCurrent(PeriodCombo, SlotHolderA.Slot07));
            // Stops when the converted value is null, so the matching below never receives null.
            if (n == null) return;
            // The tip appears only on an exact match with one of the two strings.
            if (!StringMatcher.MatchesText(n, StringTable.GetString2(385880), StringMatcher.EqualsOperation) && !StringMatcher.MatchesText(n, StringTable.GetString2(385918), StringMatcher.EqualsOperation)) return;
            ShowTip(PeriodCombo, Translator.Term(StringTable.GetString2(434168)));
        }
        private void AddSearchLinks(object c, EventArgs e)
        {
            // Both fields share the Search value type, 0 and the Category card type; only key and
            // translated label differ.
            AddFieldWithCardType(StringTable.GetString2(420334), Translator.Term(StringTable.GetString2(220770)), ValueType.Search, 0, ICardType.Category);
            AddFieldWithCardType(StringTable.GetString2(420372), Translator.Term(StringTable.GetString2(220606)), ValueType.Search, 0, ICardType.Category);
        }

        protected override void Dispose(bool disposing)
        {
            // Base disposal runs even when components is null.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
