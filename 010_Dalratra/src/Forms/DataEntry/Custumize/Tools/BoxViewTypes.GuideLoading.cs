/*
 * Fills the guide-editing form from stored data for the current guide, and runs SaveData when the
 * form closes. LoadGuideData resets the category combo and four grids. When CurrentGuide has text,
 * it reads the guide's header row, then walks its detail rows and sends each one, by its integer
 * ControlType column, to a combo, a grid, the numeric inputs or the check boxes. It ends by
 * expanding guideExpander and setting lookupCombo's state, whether or not a guide was loaded.
 */
using System;
using System.ComponentModel;

using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public partial class BoxViewTypes : FormOKCancel
    {
        private void LoadGuideData(object c, System.EventArgs e)
        {
            ProductFields.SetState(CategoryCombo, false, ProductFields.Editable);
            // The grids are emptied first so rows from an earlier guide never remain when
            // CurrentGuide is blank or its header query returns nothing.
            XtrrGrTablesSystemWord.NewRecord();
            DetailsGrid.NewRecord();
            SecondaryGrid.NewRecord();
            TertiaryGrid.NewRecord();
            // With no guide text no query runs, and the method goes straight to the expander and
            // lookupCombo steps.
            if (!Dalratra.Classes.Functions.NoText(CurrentGuide))
            {
                Dalratra.Classes.TBReader f = Dalratra.Classes.Functions.GetTBReader(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(13334), CurrentGuide, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Current);
                // Only the first header row is used, and detail rows are read only when that row
                // exists.
                if (f.Read())
                {
                    CommandHolder.SetText(NameText, f.GetString(StringTable.StringTable.GetString2(7012)), CommandHolder.Text);
                    Dalratra.Classes.TBReader g = Dalratra.Classes.Functions.GetTBReader(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(7126), CurrentGuide, StringTable.StringTable.GetString2(13414), InstanceHolder26.Concat), DataAccessingType.Current);
                    while (g.Read())
                    {
                        // Each detail row's ControlType decides where its data goes. Several rows
                        // with the same type run the same case again.
                        switch (g.GetInt("ControlType"))
                        {
                            case -1:
                                CategoryCombo.SetValue(g[StringTable.StringTable.GetString2(14228)]);
                                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ShowGridData(XtrrGrTablesSystemWord, Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(863832), CurrentGuide, StringTable.StringTable.GetString2(864190), InstanceHolder26.Concat), DataAccessingType.Current));
                                break;
                            // Runs a third query keyed by a value from the detail row, and handles
                            // each returned entry by its name.
                            case 0:
                                Dalratra.Classes.TBReader i = Dalratra.Classes.Functions.GetTBReader(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(7326), g.GetString(StringTable.StringTable.GetString2(5704)), StringTable.StringTable.GetString2(7398), InstanceHolder26.Concat), DataAccessingType.Current);
                                while (i.Read())
                                {
                                    // The upper-cased copy is used only for the two comparisons.
                                    // The CheckBoxes lookup further down uses the name as stored,
                                    // so that key depends on the stored casing.
                                    string m = TextCaseHolder.ToUpperText(i.GetString(StringTable.StringTable.GetString2(7444)), TextCaseHolder.Slot10);
                                    // The null checks keep a missing name from reaching
                                    // MatchesText. Such a row falls through to the CheckBoxes
                                    // branch.
                                    if (m != null && StringMatcher.MatchesText(m, StringTable.StringTable.GetString2(864220), StringMatcher.EqualsOperation))
                                    {
                                        // For example, a matching entry whose int column holds 7
                                        // sets primaryNumeric to 7 after conversion by
                                        // StateHolder30.ToValue.
                                        ScoreBoard.SetValue(primaryNumeric, StateHolder30.ToValue(i.GetInt(StringTable.StringTable.GetString2(7504)), StateHolder30.ToDecimalOperation), ScoreBoard.Value);
                                    }
                                    else if (m != null && StringMatcher.MatchesText(m, StringTable.StringTable.GetString2(864246), StringMatcher.EqualsOperation))
                                    {
                                        ScoreBoard.SetValue(secondaryNumeric, StateHolder30.ToValue(i.GetInt(StringTable.StringTable.GetString2(7504)), StateHolder30.ToDecimalOperation), ScoreBoard.Value);
                                    }
                                    else
                                    {
                                        // Any name that matches neither numeric entry is used as a
                                        // CheckBoxes key. This loop only checks boxes and never
                                        // clears one.
                                        MenuItems.SetChecked(CheckBoxes[i.GetString(StringTable.StringTable.GetString2(7444))], true, MenuItems.Checked);
                                    }
                                }
                                break;
                            case 1:
                                gridLoader.LoadData(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(864274), g.GetString(StringTable.StringTable.GetString2(5704)), StringTable.StringTable.GetString2(7398), InstanceHolder26.Concat));
                                break;
                            // Cases 2 and 3 build the same query text from the row's value and
                            // differ only in the grid they fill.
                            case 2:
                                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ShowGridData(SecondaryGrid, Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(864616), g.GetString(StringTable.StringTable.GetString2(5704)), StringTable.StringTable.GetString2(7398), InstanceHolder26.Concat), DataAccessingType.Current));
                                break;
                            case 3:
                                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ShowGridData(TertiaryGrid, Dalratra.Classes.Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(864616), g.GetString(StringTable.StringTable.GetString2(5704)), StringTable.StringTable.GetString2(7398), InstanceHolder26.Concat), DataAccessingType.Current));
                                break;
                            // Types outside -1 to 3 go to defaultRecordHandler, with the detail
                            // reader passed as sender.
                            default:
                                defaultRecordHandler.Invoke(g, null);
                                break;
                        }
                    }
                }
            }
            // Runs whether or not a guide was found, so the expander is always open after loading.
            guideExpander.Expand = true;
            ProductFields.SetState(lookupCombo, false, ProductFields.Editable);
        }

        private void ValidateOnClosing(object c, System.ComponentModel.CancelEventArgs e)
        {
            // SaveData runs on every closing attempt. Its negated result is passed with
            // SlotHolderV.Cancel, so a false return from SaveData is applied as true.
            SlotHolderV.Apply(e, !SaveData(), SlotHolderV.Cancel);
        }
    }
}
