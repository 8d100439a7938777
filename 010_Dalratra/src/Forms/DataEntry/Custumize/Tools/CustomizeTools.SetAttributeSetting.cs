/*
 * Applies customization settings to data-entry controls. SetAttributeSetting takes one row holding
 * a Property name and a PropertyValue and copies the value onto the matching setting of a search
 * control, converting it to a bool, string or card type first. Several cases add to the control's
 * SearchCondition rather than replace it, so the order in which rows are applied matters. The
 * group-filter cases also read SearchAutoType, so they depend on a searchcardtype row having been
 * applied earlier. For combos, CustumizeCombos either hands the filter to a ComboFilterController
 * and empties the combo, or stores it as the SearchCondition and reloads the combo through
 * SetComboSource.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// When defaultnxtctrl is true, only the setnexttocontrol case is skipped; the
        /// nexttocontrol case is still applied.
        /// </summary>
        static void SetAttributeSetting(XtrSearchData c, DataRow dr, bool defaultnxtctrl)
        {
            // The property name is lowercased before matching, so letter case in the Property
            // column does not matter; a name with no case below leaves the control unchanged.
            switch (Functions.CString(dr["Property"]).ToLower())
            {
                case "clearonnew":
                    c.ClearOnNew = Functions.CBoolean(dr["PropertyValue"]);
                    break;
                case "isvisible":
                    c.IsVisible = Functions.CBoolean(dr["PropertyValue"]);
                    break;
                case "isneeded":
                    c.IsNeeded = Functions.CBoolean(dr["PropertyValue"]);
                    break;
                case "isvisible&enabled":
                    c.VisibleAndEnabled(Functions.CBoolean(dr["PropertyValue"]));
                    break;
                case "isanedittexteditid":
                    c.IsNeeded = Functions.CBoolean(dr["PropertyValue"]);
                    break;
                case "setvalue":
                    c.ValueEquation = Functions.CString(dr["PropertyValue"]);
                    break;
                case "setonclicked":
                    break;
                case "targetfield":
                    c.SaveInField = Functions.CString(dr["PropertyValue"]);
                    break;
                case "nexttocontrol":
                    c.GoToNextControl(Functions.CString(dr["PropertyValue"]));
                    break;
                case "setnexttocontrol":
                    // This case applies only when the caller has not asked for the default next
                    // control and the value has text; otherwise the control keeps its current
                    // next-control target.
                    if(!defaultnxtctrl && !Functions.NoText(dr["PropertyValue"]))
                    c.GoToNextControl(Functions.CString(dr["PropertyValue"]));
                    break;
                case "searchcardtype":
                    // The integer is cast to ICardType; the group-filter cases further down branch
                    // on this value.
                    c.SearchAutoType = (ICardType)Functions.CInt(dr["PropertyValue"]);
                    break;
                case "referenceno":
                    // The value is inverted, so a true referenceno makes IsUnique false.
                    c.IsUnique = !Functions.CBoolean(dr["PropertyValue"]);
                    break;
                case "settextvalue":
                    c.DefaultValue = Functions.CString(dr["PropertyValue"]);
                    break;
                case "icontooltiptxt":
                    c.DblCaption = Functions.CString(dr["PropertyValue"]);
                    break;
                case "custumesrchcond":
                    string csc = Functions.CString(dr["PropertyValue"]);
                    // An existing condition of 2 characters or fewer counts as empty, so no joiner
                    // is added in front of the new text.
                    if (c.SearchCondition.Length > 2)
                    { 
                        // OR is used when both strings are over 15 characters and the existing one
                        // starts, ignoring case, with the first 15 characters of the new one. For
                        // example, "ItemCards.Type = 1" followed by "ItemCards.Type = 2" shares
                        // the prefix "ItemCards.Type ", so the result is joined with OR; any other
                        // pair is joined with AND.
                        if (c.SearchCondition.Length > 15 && csc.Length > 15 && c.SearchCondition.ToLower().StartsWith(csc.Substring(0, 15).ToLower()))
                        {
                            c.SearchCondition = string.Concat(c.SearchCondition, " OR");
                        }
                        else c.SearchCondition = string.Concat(c.SearchCondition, " AND");
                    }
                    // The new value is appended directly after the joiner, with no space added by
                    // this code.
                    c.SearchCondition = string.Concat(c.SearchCondition, Functions.CString(dr["PropertyValue"]));
                    break;
                case "mainacctypeonly":
                case "itemsgroupsear":
                case "costcntrsrchflag":
                    // Group filters are always joined with OR, so several group rows widen the
                    // search rather than narrow it. The OR is removed again when the card type below
                    // adds nothing.
                    string grpPrev = c.SearchCondition;
                    if (c.SearchCondition.Length > 2) c.SearchCondition = string.Concat(c.SearchCondition, " OR");
                    // For a value of 5 with the Items card type, this switch appends "
                    // ItemCards.GroupId = 5". An empty value, or a card type whose case adds
                    // nothing, leaves only the joiner appended.
                    switch (c.SearchAutoType)
                    {
                        case ICardType.EntryBills:
                            if(!Functions.NoText(dr["PropertyValue"])) c.SearchCondition = string.Concat(c.SearchCondition, " DataEntryCards.GroupId = ", Functions.CString(dr["PropertyValue"]),
                                "");
                            break;
                        case ICardType.AgentsCards:
                            if (Functions.NoText(dr["PropertyValue"]) == false) c.SearchCondition = string.Concat(c.SearchCondition, " AgentsCards.GroupId = ", Functions.CString(dr["PropertyValue"]),
                                "");
                            break;
                        case ICardType.Category:
                            if (Functions.NoText(dr["PropertyValue"]) == false) c.SearchCondition = string.Concat(c.SearchCondition, " DataEntryIncome.GroupId = ", Functions.CString(dr["PropertyValue"]),
                                "");
                            break;
                        case ICardType.NormalAccounts:
                            if (Functions.NoText(dr["PropertyValue"]) == false) c.SearchCondition = string.Concat(c.SearchCondition, " NormalAccounts.GroupId = ", Functions.CString(dr["PropertyValue"]),
                                "");
                            break;
                        case ICardType.CostCenters:
                            if (Functions.NoText(dr["PropertyValue"]) == false) c.SearchCondition = string.Concat(c.SearchCondition, " CostCenters.IdNo = ", Functions.CString(dr["PropertyValue"]),
                                "");
                            break;
                        case ICardType.Items:
                            if (Functions.NoText(dr["PropertyValue"]) == false) c.SearchCondition = string.Concat(c.SearchCondition, " ItemCards.GroupId = ", Functions.CString(dr["PropertyValue"]),
                                "");
                            break;
                        case ICardType.Projects:
                            if (Functions.NoText(dr["PropertyValue"]) == false) c.SearchCondition = string.Concat(c.SearchCondition, " Projects.GroupId = ", Functions.CString(dr["PropertyValue"]),
                                "");
                            break;
                        case ICardType.Branches:
                            if (Functions.NoText(dr["PropertyValue"]) == false) c.SearchCondition = string.Concat(c.SearchCondition, " Branches.BranchId = ", Functions.CString(dr["PropertyValue"]),
                                "");
                            break;
                        case ICardType.MainAccounts:
                            break;
                        case ICardType.AgentsGroups:
                            break;
                        case ICardType.ItemsGroups:
                            break;
                        case ICardType.Stores:
                            break;
                    }
                    // " OR" is exactly 3 characters long, so a growth of exactly 3 means only the
                    // joiner was added, and the saved condition is put back.
                    if (c.SearchCondition.Length == grpPrev.Length + 3) c.SearchCondition = grpPrev;
                    break;
            }
        }

        /// <summary>
        /// This passes an empty previousCondition, so SetComboSource receives "" on this path.
        /// </summary>
        static void SetCboAttributeSetting(XtrDataCombo c, string cfl)
        {
            CustumizeCombos(c, cfl, "");
        }

        static void CustumizeCombos(XtrDataCombo c, string cfl, string previousCondition)
        {
            string cs = c.SearchCondition;

            if (!Functions.NoText(cs) && !Functions.NoText(cfl)) cs = string.Concat(cs, " AND");
      
            // When cfl has no text, nothing further is done and the combo keeps its current
            // condition and items.
            if (!Functions.NoText(cfl))
            {
                // The filter replaces the condition entirely instead of being added to it.
                cs = cfl;
                // The IndexOf test is greater than zero, so a filter that begins with this marker
                // goes to the else branch.
                if (cs.IndexOf("ItemsMainType(3,4)") > 0)
                {
                    // On this path the combo is left unbound and empty: its data source is dropped
                    // first and then its items are cleared.
                    new ComboFilterController(c, _tmpFrmToLoad, cs);
                    if (c.DataSource != null) c.DataSource = null;
                    c.Items.Clear();
                }
                else
                {
                    // The filter is stored on the combo before SetComboSource is called.
                    c.SearchCondition = cs;
                    SetComboSource(c, previousCondition);
                }
            }
        }
    }
}
