/*
 * Fills the property grid's option rows for two kinds of design-time object: a find box and the
 * data-entry designer itself. Each populate method switches on the section key it is given and
 * adds one heading row followed by option rows, each carrying a key, a caption, an editor type and
 * the object's current value. For a find box, the card type it searches may be resolved from a
 * saved field setting and written back to the control before its dependent rows are built.
 * Find-box keys other than the data-search section fall through to the text box settings writer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public partial class PropertiesGridControler : MultiChoicesPrepare
    {
        
        /// <summary>
        /// Builds the find box's options for one section key. For the data-search section the rows
        /// are added in a fixed order, and the card type that later rows depend on is settled
        /// partway through the list. Every other key is passed on to the text box settings writer.
        /// </summary>
        private void PopulateFindBoxOptions(DesignFindBox c, string key)
        {
            switch (key)
            {
             
                // The first argument is 0 only for the row that opens a section. Every option row
                // after it passes 1.
                case KeyList.DataSearch:
                    CreateRow(0, KeyList.DataSearch, KeyList.DataSearch, OptionType.Text, "");
                    CreateRow(1, KeyList.SaveInField, KeyList.SaveInField1, OptionType.Text, c.SaveInField);
                    CreateRow(1, KeyList.ValueEquation, KeyList.ValueEquation, OptionType.Equation, c.ValueEquation);
                    CreateRow(1, KeyList.Needed, KeyList.Needed, OptionType.Boolean, c.Needed);
                    CreateRow(1, KeyList.DuplicateAllowed, KeyList.DuplicateAllowed1, OptionType.Boolean, c.DuplicateAllowed);
                    CreateRow(1, KeyList.DblCaption, KeyList.DblCaption1, OptionType.Equation, c.DblCaption);
                    CreateRow(1, KeyList.NotEditable, KeyList.NotEditable1, OptionType.Boolean, c.NotEditable);
                    CreateRow(1, KeyList.ClearOnNew, KeyList.ClearOnNew2, OptionType.Boolean, c.ClearOnNew);
                    CreateRow(1, KeyList.IsVisible, KeyList.IsVisible, OptionType.Boolean, c.IsVisible);
                    // This row is created before SearchFor is resolved below, so it receives the
                    // value SearchFor had on entry, which may still be None.
                    CreateRowWithCard(1, KeyList.FieldValue, KeyList.FieldValue1, OptionType.DataSearch, c.DefaultValue, c.SearchFor);
                    var TypeInData = DatabaseValues.CardTypes();
                    // Only a find box with no card type yet gets one resolved. The result is
                    // assigned to c.SearchFor, so it stays on the control after this method
                    // returns.
                    if (c.SearchFor == ICardType.None)
                    {
                        // tableName starts empty, so the block below always fills it from the
                        // owning grid box or data form.
                        string tableName="";
                        if (Functions.NoText(tableName))
                        {
                            DataForm frm;
                            frm = (DataForm)c.GetForm(DesignFindBox.DataFormType);
                            // If the box sits inside a grid box, that grid's SaveInTable is used.
                            // Otherwise the name is built from the owning data form's table value,
                            // and if there is no form the name stays empty.
                            if (c.GetForm(DesignGridBox.GridBox) is DesignGridBox) { tableName = ((DesignGridBox)c.GetForm(DesignGridBox.GridBox)).SaveInTable; }
                            else if (frm != null) { tableName = "Branch" + frm.MyTable.ToString(StringTable.StringTable.GetString2(3008)); }
                        }
                        // tableName is reused here to hold a setting looked up by a key made of
                        // the table name and the saved field name. That setting's numeric value is
                        // a source index for a card type.
                        tableName = Functions.GetString(string.Concat(new string[] { KeyList.FieldENCoding, tableName, KeyList.FieldName, c.SaveInField, KeyList.FieldSettingsSearch }), DataAccessingType.Setting);
                        // If the setting is found, its numeric value is mapped to a card type. If
                        // it is missing or empty, agents cards is the default.
                        if (!Functions.NoText(tableName))
                            c.SearchFor = DatabaseValues.GetTypeBySourceIndex((int)EnCoding.Val(tableName));
                        else c.SearchFor = ICardType.AgentsCards;
                    }
                    // Created after the resolution above, so the SearchFor row shows the resolved
                    // type rather than None.
                    CreateRowWithList(1, KeyList.SearchFor, KeyList.SearchFor1, OptionType.ListIntAndString, c.SearchFor, ICardType.None, TypeInData);
                    // Two fixed choices for the control type: 0 for the single-value form and 1
                    // for the grid form. Their captions are translated when the rows are built.
                    var val = new List<IntAndString>();
                    val.Add(new IntAndString(0, Translator.Term(KeyList.OneSign)));
                    val.Add(new IntAndString(1, Translator.Term(KeyList.Grid)));
                    CreateRowWithList(1, "ControlType", KeyList.ControlType, OptionType.ListIntAndString, c.ControlType, ICardType.None, val);
                    // Adds the parent or group selector that matches the searched card type. The
                    // card type offered for selection is the related grouping type: for example,
                    // NormalAccounts offers MainAccounts and Items offers ItemsGroups. Card types
                    // not listed here get no extra row.
                    switch (c.SearchFor)
                    {
                        case ICardType.CostCenters: CreateRowWithCard(1, KeyList.MainID, KeyList.PrimaryFormInstance, OptionType.DataSearch, c.MainID, ICardType.CostCenters); break;
                        case ICardType.Branches: CreateRowWithCard(1, KeyList.MainID, KeyList.PrimaryFormInstance, OptionType.DataSearch, c.MainID, ICardType.Branches); break;
                        case ICardType.Projects: CreateRowWithCard(1, KeyList.MainID, KeyList.PrimaryFormInstance, OptionType.DataSearch, c.MainID, ICardType.Projects); break;
                        case ICardType.NormalAccounts: CreateRowWithCard(1, KeyList.MainID, KeyList.PrimaryFormInstance, OptionType.DataSearch, c.MainID, ICardType.MainAccounts); break;
                        case ICardType.Items: CreateRowWithCard(1, KeyList.MainID, KeyList.PrimaryFormInstance, OptionType.DataSearch, c.MainID, ICardType.ItemsGroups); break;
                        // Agents cards get three group selectors, stored in MainID, MainID2 and
                        // MainID3. The captions of the second and third append a suffix to the
                        // shared caption.
                        case ICardType.AgentsCards: CreateRowWithCard(1, KeyList.MainID, KeyList.PrimaryFormInstance, OptionType.DataSearch, c.MainID, ICardType.AgentsGroups);
                            CreateRowWithCard(1, KeyList.MainID2, ProgramLanguage.Term(KeyList.PrimaryFormInstance) + KeyList.SecondaryPrimaryFormInstance, OptionType.DataSearch, c.MainID2, ICardType.AgentsGroups);
                            CreateRowWithCard(1, KeyList.MainID3, ProgramLanguage.Term(KeyList.PrimaryFormInstance) + StringTable.StringTable.GetString2(74550), OptionType.DataSearch, c.MainID3, ICardType.AgentsGroups); break;
                        case ICardType.Category: CreateRowWithCard(1, KeyList.MainID, KeyList.PrimaryFormInstance, OptionType.DataSearch, c.MainID, ICardType.CategoriesTypes); break;
                        // Bills and bonds use the MainType key, but the value shown still comes
                        // from c.MainID.
                        case ICardType.EntryBills: CreateRowWithCard(1, KeyList.MainType, KeyList.MainTypeDefault, OptionType.DataSearch, c.MainID, ICardType.NormalBills); break;
                        case ICardType.EntryBonds: CreateRowWithCard(1, KeyList.MainType, KeyList.MainTypeDefault, OptionType.DataSearch, c.MainID, ICardType.NormalBonds); break;
                        // Variable units take MainID as plain text instead of a card picker.
                        case ICardType.VariableUnits: CreateRow(1, KeyList.VariableUnitIndex, StringTable.StringTable.GetString2(25644), OptionType.Text, c.MainID); break;
                        default: break;
                    }
                     // Only when MainID's list index is above 5 (for example 6, but not 5) and the
                     // type is Category is a second FieldValue row added. Its note key is built
                     // from the category prefix, the MainID and the search-settings suffix.
                     if (c.MainID.GetListIndex() > 5)
                     {
                         switch (c.SearchFor)
                         {
                             case ICardType.Category: CreateRowWithNote(1, KeyList.FieldValue, KeyList.FieldValue1, OptionType.DataSearch, c.DefaultValue, c.SearchFor, null, KeyList.ItemsCategories + c.MainID + KeyList.FieldSettingsSearch); break;
                             default: break;
                         } 
                        
                     }
                    CreateRow(1, KeyList.Condition, ProgramLanguage.Term(KeyList.ConditionInput), OptionType.Text, c.Condition);
                    CreateRow(1, KeyList.LanguageExceptions, StringTable.StringTable.GetString2(361734), OptionType.Boolean, c.LanguageExceptions);
                    break;
                // Any section other than data search is handled by the shared text box settings
                // writer.
                default:
                    WriteTextBoxSettings(c, key);
                    break;
            } 
        } 
        
        
        /// <summary>
        /// Builds the option rows for the designer form itself. Only the Text and DataSearch
        /// sections produce rows; any other key adds nothing.
        /// </summary>
        private void PopulateDesignerOptions(XtrDataEntryDesigner c, string key)
        {
            switch (key)
            {
                
                case KeyList.Text:
                    // The heading row shows the Arabic name as its value. The two rows after it
                    // edit the Arabic name and the English name separately.
                    CreateRow(0, KeyList.Text, KeyList.Text, OptionType.Text, c.ArName);
                    CreateRow(1, KeyList.Text, KeyList.Text, OptionType.Text, c.ArName);
                    CreateRow(1, KeyList.Text1, StringTable.StringTable.GetString2(862236), OptionType.Text, c.EnName);
                    break;
                
                case KeyList.DataSearch:
                    CreateRow(0, KeyList.DataSearch, KeyList.DataSearch, OptionType.Text, "");
                    // View type choices: 0 for the ordered layout and 1 for the tabbed layout.
                    var val = new List<IntAndString>();
                    val.Add(new IntAndString(0, ProgramLanguage.Term(KeyList.Order1)));
                    val.Add(new IntAndString(1, ProgramLanguage.Term(KeyList.Tab0)));
                    CreateRowWithList(1, KeyList.ViewType, StringTable.StringTable.GetString2(94848), OptionType.ListIntAndString, c.ViewType, ICardType.None, val);
                    CreateRow(1, KeyList.RecalcAllValuesInForm, StringTable.StringTable.GetString2(356246), OptionType.Boolean, c.RecalcAllValuesInForm);
                    // The default-card rows depend on the designer's card type. Each row's key is
                    // the same string used to read its current value from KeysToSave. Card types
                    // not listed add no row.
                    switch (c.CardType)
                    {
                        case ICardType.Users: CreateRowWithCard(1, KeyList.UsersGroups, StringTable.StringTable.GetString2(90058), OptionType.DataSearch, c.KeysToSave[KeyList.UsersGroups], ICardType.UsersGroups); break;
                        case ICardType.EntryBills: CreateRowWithCard(1, KeyList.MainType, StringTable.StringTable.GetString2(66098), OptionType.DataSearch, c.KeysToSave[KeyList.MainType], ICardType.NormalBills); break;
                        case ICardType.StockTransfer: CreateRowWithCard(1, KeyList.MainType, StringTable.StringTable.GetString2(66098), OptionType.DataSearch, c.KeysToSave[KeyList.MainType], ICardType.StockTransfer); break;
                        case ICardType.EntryBonds: CreateRowWithCard(1, KeyList.MainType, StringTable.StringTable.GetString2(66098), OptionType.DataSearch, c.KeysToSave[KeyList.MainType], ICardType.NormalBonds); break;
                        // Archive cards get four default selectors: the archive type, cost center,
                        // project and branch. The last three captions are built from a translated
                        // default-card term, a space and the translated card name.
                        case ICardType.ArchiveCards: CreateRowWithCard(1, KeyList.ArchiveType, KeyList.MainTypeDefault, OptionType.DataSearch, c.KeysToSave[KeyList.ArchiveType], ICardType.ArchiveTypes);
                            CreateRowWithCard(1, KeyList.CostCenter, ProgramLanguage.Term(KeyList.DefaultCard) + KeyList.SpaceBar + ProgramLanguage.Term(KeyList.Default), OptionType.DataSearch, c.KeysToSave[KeyList.CostCenter], ICardType.CostCenters);
                            CreateRowWithCard(1, KeyList.Project, ProgramLanguage.Term(KeyList.DefaultCard) + KeyList.SpaceBar + ProgramLanguage.Term(KeyList.Project), OptionType.DataSearch, c.KeysToSave[KeyList.Project], ICardType.Projects);
                            CreateRowWithCard(1, KeyList.Branch, ProgramLanguage.Term(KeyList.DefaultCard) + KeyList.SpaceBar + ProgramLanguage.Term(KeyList.Branch), OptionType.DataSearch, c.KeysToSave[KeyList.Branch], ICardType.Branches); break;
                        case ICardType.AgentsCards: CreateRowWithCard(1, KeyList.AgentsGroups, StringTable.StringTable.GetString2(147056), OptionType.DataSearch, c.KeysToSave[KeyList.AgentsGroups], ICardType.AgentsGroups); break;
                        case ICardType.NormalAccounts: CreateRowWithCard(1, KeyList.ParentAccount, KeyList.AccountsFolder, OptionType.DataSearch, c.KeysToSave[KeyList.ParentAccount], ICardType.MainAccounts); break;
                        // For cost centers, projects, branches, items and categories, the key
                        // comes from the string table. The same key is used both for the row and
                        // for the KeysToSave lookup.
                        case ICardType.CostCenters: CreateRowWithCard(1, StringTable.StringTable.GetString2(182198), StringTable.StringTable.GetString2(182854), OptionType.DataSearch, c.KeysToSave[StringTable.StringTable.GetString2(182198)], ICardType.CostCenters); break;
                        case ICardType.Projects: CreateRowWithCard(1, StringTable.StringTable.GetString2(182932), StringTable.StringTable.GetString2(183012), OptionType.DataSearch, c.KeysToSave[StringTable.StringTable.GetString2(182932)], ICardType.Projects); break;
                        case ICardType.Branches: CreateRowWithCard(1, StringTable.StringTable.GetString2(183076), StringTable.StringTable.GetString2(183150), OptionType.DataSearch, c.KeysToSave[StringTable.StringTable.GetString2(183076)], ICardType.Branches); break;
                        case ICardType.Items: CreateRowWithCard(1, StringTable.StringTable.GetString2(173672), StringTable.StringTable.GetString2(90058), OptionType.DataSearch, c.KeysToSave[StringTable.StringTable.GetString2(173672)], ICardType.ItemsGroups); break;
                        case ICardType.ItemsGroups: CreateRowWithCard(1, KeyList.MainType, StringTable.StringTable.GetString2(147056), OptionType.DataSearch, c.KeysToSave[KeyList.MainType], ICardType.ItemsGroups); break;
                        case ICardType.Stores: CreateRowWithCard(1, KeyList.Stores, KeyList.StoresFolder, OptionType.DataSearch, c.KeysToSave[KeyList.Stores], ICardType.Stores); break;
                        case ICardType.Category: CreateRowWithCard(1, StringTable.StringTable.GetString2(279892), KeyList.MainTypeDefault, OptionType.DataSearch, c.KeysToSave[StringTable.StringTable.GetString2(279892)], ICardType.CategoriesTypes); break;
                        default: break;
                    }
                    CreateRow(1, KeyList.AutoSaveData, StringTable.StringTable.GetString2(145186), OptionType.Boolean, c.AutoSaveData);
                    // The data condition is edited as an equation. Its key and caption both come
                    // from the string table.
                    CreateRow(1, StringTable.StringTable.GetString2(917768), StringTable.StringTable.GetString2(322584), OptionType.Equation, c.DataCondition);
                  CreateRow(1, KeyList.AutoLoadImages, KeyList.AutoLoadImages3, OptionType.Boolean, c.AutoLoadImages);
                  // The focus setting is edited as free text, not as a boolean.
                  CreateRow(1, KeyList.AutoSetControlFocus, KeyList.AutoSetControlFocus2, OptionType.Text, c.AutoSetControlFocus);
                    break;
            }
        }  
    }
}
