/*
 * Fills a property grid with rows that describe one designer control, picked by a key string. Each
 * method switches on that key and reads the current values off the control it is given. Most cases
 * add a level-0 header row, then level-1 detail rows through CreateRow, CreateRowWithCard or
 * CreateRowWithList. Several cases cast the control after checking its runtime type name, so the
 * key and the control kind must match. Keys that no case handles add no rows.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using System.Collections.Generic;
using Elegant.Ui;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Customize;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools {
    public partial class PropertiesGridControler : MultiChoicesPrepare {
        #region AddProperties
        /// <summary>
        /// For the key "IDGridBox" only the name row is added; for "/IDGridBox#" the saved keys,
        /// flags, target table, filter choice and default equation follow.
        /// </summary>
        private void FillGridBoxProperties(DesignGridBox c, string Type) {
            switch (Type) {
                case "IDGridBox":
                    // The name is filled in before its row is created so the row always shows an
                    // identifier; the suffix comes from the current tick count.
                    if (Functions.NoText(c.Name))
                        c.Name = StaticClasses.TowStr.IDGridBox + DateTime.Now.Ticks.ToString();
                    CreateRow(0, "IDGridBox", "IDGridBox", OptionType.Text, c.Name);
                    break;
                case "/IDGridBox#":
                    CreateRow(0, "/IDGridBox#", "/IDGridBox#", OptionType.Text, c.Text);
                    // One searchable row is added per saved key, named "Gb" plus Value1. Its label
                    // is built by wrapping the ICardType name of Number in the ICards prefix and
                    // suffix, looked up with an exact match, then translated. The same card type
                    // is passed so the search knows what to look up.
                    foreach (TowStringsAndInt Col in c.KeysToSave) {
                        CreateRowWithCard(1, "Gb" + Col.Value1, Translator.Term(Functions.GetString(string.Concat(StaticClasses.TowStr.ICards, ((ICardType)Col.Number).ToString(), StaticClasses.TowStr.ICardsEnd), DataAccessingType.Match_With_Equel)), OptionType.DataSearch, Col.Value2, (ICardType)Col.Number);
                    }
                    CreateRow(1, "IsReadOnly", Translator.Term(UpdatesData.IsReadOnly), OptionType.Boolean, c.IsReadOnly);
                    CreateRow(1, "DirectlyCheckRules", Translator.Term(UpdatesData.IsDirectlyCk), OptionType.Boolean, c.DirectlyCheckRules);
                    CreateRow(1, UpdatesData.IsNeeded, Translator.Term(UpdatesData.IsNeed), OptionType.Boolean, c.IsNeeded);
                    CreateRowWithCard(1, "MainField", Translator.Term(UpdatesData.MainField), OptionType.Text, c.MainField, ICardType.None);
                    CreateRow(1, "SaveInTable", Dalratra.Classes.ProgramLanguage.Term(StaticClasses.TowStr.F), OptionType.Text, c.SaveInTable);
                    // The filter choices are -1 for all records followed by 0 through 30, which is
                    // 32 entries in all; FilterIndex picks the selected one.
                    List<IntAndString> ListIntAndString = new List<IntAndString>();
                    ListIntAndString.Add(new IntAndString(-1, Classes.ProgramLanguage.Term(UpdatesData.AllRecords)));
                    for (int i = 0; i < 31; i++)
                        ListIntAndString.Add(new IntAndString(i, i.ToString()));
                    CreateRowWithList(1, "FilterIndex", UpdatesData.Filter, OptionType.ListIntAndString, c.FilterIndex, ICardType.None, ListIntAndString);
                    CreateRow(1, "DefaultValue", UpdatesData.DefaultValue, OptionType.Equation, c.DefaultValue);
                    break;
            }

        }
        /// <summary>
        /// Follows the same naming rule as the grid box; "GridXText" adds the caption as both the
        /// header row and an editable level-1 row, plus its Latin text.
        /// </summary>
        private void FillGroupBoxProperties(Dalratra.Controls.Customize.DsnObdavoGroupBox c, string Type) {
            switch (Type) {
                case "IDGridBox":
                    if (Functions.NoText(c.Name))
                        c.Name = StaticClasses.TowStr.IDGridBox + DateTime.Now.Ticks.ToString();
                    CreateRow(0, "IDGridBox", "IDGridBox", OptionType.Text, c.Name);
                    break;
                case "GridXText":
                    CreateRow(0, "GridXText", "GridXText", OptionType.Text, c.Text);
                    CreateRow(1, "GridXText", "GridXText", OptionType.Text, c.Text);
                    CreateRow(1, "GridXTextLatin", StaticClasses.TowStr.GridXTextLatin, OptionType.Text, c.LatinText);
                    break;
            }
        }
        #endregion
        #region AddControlProperties
        /// <summary>
        /// Cases are picked by comparing runtime type names as strings; CheckPropertyObject
        /// supplies values the control does not hold itself.
        /// </summary>
        private void FillControlProperties(Control c, string Type, object CheckPropertyObject) {
            switch (Type) {
                case "IDGridBox":
                    CreateRow(0, "IDGridBox", "IDGridBox", OptionType.Text, c.Name);
                    // The sort option is offered only when the type name matches the enter-data
                    // grid, which makes the cast below valid.
                    string GridType = c.GetType().Name;
                    if (GridType != null) {
                        if (GridType == StaticClasses.TowStr.XGridEnterDataGrid)
                            CreateRow(1, StaticClasses.TowStr.AllowUserToSortData, StaticClasses.TowStr.AllowSortData, OptionType.Boolean, ((XtrEnterDataGrid)c).AllowUserToSortData);
                    }
                    break;
                case "/IDGridBox#":
                    // The header row for this key carries empty text.
                    CreateRow(0, "/IDGridBox#", "/IDGridBox#", OptionType.Text, "");
                    string XGrid = c.GetType().Name;
                    if (XGrid != null) {
                        if (XGrid == StaticClasses.TowStr.XGridDalratraEnterData ||
                            XGrid == StaticClasses.TowStr.XGridDalratraSearchData ||
                            XGrid == StaticClasses.TowStr.XGridDalratraDataText ||
                            XGrid == StaticClasses.TowStr.XGridDalratraDataImage ||
                            XGrid == StaticClasses.TowStr.XGridDalratraDataDate) {
                            // All five matched type names are cast to Elegant.Ui.TextBox to read
                            // ReadOnly, so each of those controls must derive from it.
                            CreateRow(1, "IsReadOnly", UpdatesData.IsReadOnly, OptionType.Boolean, ((Elegant.Ui.TextBox)c).ReadOnly);
                            // Search controls get a default-value search tied to their
                            // SearchAutoType plus a search-condition row. Date controls get no
                            // default row. Every other matched control is cast to XtrDataText for
                            // its default text.
                            if (c is XtrSearchData) {
                                CreateRowWithCard(1, "DefaultValue", UpdatesData.DefaultValue, OptionType.DataSearch, ((XtrSearchData)c).DefaultValue, ((XtrSearchData)c).SearchAutoType);
                                CreateRow(1, StaticClasses.TowStr.SearchCondition, Classes.ProgramLanguage.Term(StaticClasses.TowStr.SearchConditionRules), OptionType.Text, ((XtrSearchData)c).SearchCondition);
                            } else if (!(c is XtrDataDate))
                                CreateRow(1, "DefaultValue", UpdatesData.DefaultValue, OptionType.Text, ((XtrDataText)c).DefaultText);
                        } else if (XGrid == StaticClasses.TowStr.XGridImage) {
                            // Image controls show only whether the image comes from a scanner.
                            CreateRow(1, StaticClasses.TowStr.IImagefromScanner, StaticClasses.TowStr.ImagefromScanner, OptionType.Boolean, ((EnterImageData)c).GetFromScanner);
                        }
                    }
                    break;
                case StaticClasses.TowStr.IXGridCheckControl:
                    CreateRow(0, "IDGridBox", "IDGridBox", OptionType.Text, c.Name);
                    // The flag value is taken from CheckPropertyObject through CBoolean rather
                    // than from the control.
                    CreateRow(1, StaticClasses.TowStr.IXGridCheckControl, StaticClasses.TowStr.IXGridCheckControl, OptionType.Boolean, Classes.Functions.CBoolean(CheckPropertyObject));
                    break;
                // This case adds no level-0 header, only the required-flag row.
                case UpdatesData.IsNeeded:
                    string X = c.GetType().Name;
                    // When the type name matches XGridDalratraEnterData, the required flag is read
                    // from the control itself as XtrSearchData; otherwise it comes from
                    // CheckPropertyObject.
                    if (X != null && X == StaticClasses.TowStr.XGridDalratraEnterData) {
                        CreateRow(1, UpdatesData.IsNeeded, UpdatesData.IsNeed, OptionType.Boolean, ((XtrSearchData)c).IsNeeded);
                    } else {
                        CreateRow(1, UpdatesData.IsNeeded, UpdatesData.IsNeed, OptionType.Boolean, Classes.Functions.CBoolean(CheckPropertyObject));
                    }

                    break;
            }
        }

        #endregion
    }
}
