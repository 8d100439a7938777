/*
 * Fills a two-column property grid with one row per option and relays edits made there as events.
 * Rows are added through a chain of CreateRow overloads ending in CreateRowCore, which sets the
 * row key, a translated label in column 0, a CellValueInformation tag recording the option type,
 * and the value through the grid indexer. After WireEvents, a committed edit or a confirmed
 * script-editor dialog raises ValueChanged with the upper-cased row key and the new value.
 * Selection changes in CnD are forwarded as SelectionChanged. Grid must be set before rows are
 * created; CnD must be set before WireEvents runs and before Equation or Script rows are added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Controls.Customize;
using Dalratra.Controls.XtraControls.XtrGrid;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrGrid;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class MultiChoicesPrepare
    {
        /// <summary>
        /// Grid that every row builder and handler reads and writes, so it must be assigned before
        /// any of them runs.
        /// </summary>
        internal PropetiesGrid Grid;
        /// <summary>
        /// Design surface whose SelectionChanged is relayed and whose SaveInTable is captured on
        /// Equation and Script rows.
        /// </summary>
        public ControlDesignTools CnD = null;
        public ResizeBoxTools CndV2 = null;


        #region event definition part
        public delegate void ValueChangedEventHandler(ValueChangedEventArg c);
        public event ValueChangedEventHandler ValueChanged;

        public delegate void SelectionChangedEventHandler(List<Control>selectedControls);
        public event SelectionChangedEventHandler SelectionChanged;
        #endregion event definition part
        /// <summary>
        /// Grid and CnD must be set before this runs. It should run once, because a
        /// second call adds every handler again and each commit then raises ValueChanged twice.
        /// </summary>
        internal void WireEvents()
        {
            // Subscribing RecData keeps ValueChanged non-null, so InvokeValueChange can raise it
            // without a null check.
            ValueChanged += RecData;
            Grid.AfterCommitEdit +=new iGAfterCommitEditEventHandler(grid_AfterCommitEdit);
            Grid.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(grid_EllipsisButtonClick);
            CnD.SelectionChanged += new EventHandler(CnD_SelectionChanged);
            // The empty handler keeps SelectionChanged non-null for CnD_SelectionChanged, which
            // raises it unchecked.
            SelectionChanged += new SelectionChangedEventHandler(MultiChoicesPrepare_SelectionChanged);
        }

        void MultiChoicesPrepare_SelectionChanged(List<Control> c)
        {
            
        }
        void axStatusBar_Panels2TextChanged(object sender, EventArgs e)
        {
            
        }

        void RecData(ValueChangedEventArg c)
        {
        }

        void CnD_SelectionChanged(object sender, EventArgs e)
        {
            // Forwards whatever CnD.SelectedControls returns at the moment CnD reports a change.
            SelectionChanged(CnD.SelectedControls);
        }
        void grid_EllipsisButtonClick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            // Only clicks in the first two columns open a dialog; the row index picks the option.
            if(e.ColIndex<2)
                OpenDialogByEditType(e.RowIndex);
        }
        void grid_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            InvokeValueChange(e.RowIndex);
        }

        void OpenDialogByEditType(int rowIndex)
        {
            // Rows without a tag are skipped; rows built by CreateRowCore always carry one.
            if (Grid.Rows[rowIndex].Tag != null)
            {
                CellValueInformation e = (CellValueInformation)Grid.Rows[rowIndex].Tag;
                // Only MultiText and Script open the editor; other ellipsis types such as
                // FolderSelector, Image, Table or Equation do nothing here.
                switch (e.OpetionType)
                {
                    case OptionType.MultiText:
                        // The first argument is a header: the translated label, a blank line, then
                        // the translated constraint text for the row key, or nothing if the key is
                        // not one of the known constraint names.
                        StringAndBool result = new FormScriptEditor().ShowMe(
                            Functions.CString(Grid.Cells[rowIndex, 0].Value) + Environment.NewLine + Environment.NewLine + CTxtIntoPTxt(Functions.CString(Grid.Rows[rowIndex].Key)),
                            Functions.CString(Grid.Cells[rowIndex, 0].Value),
                            Functions.CString(Grid[rowIndex]),
                            Functions.CString(Grid.Rows[rowIndex].Key),
                            e.String1);
                        // Only a confirmed dialog writes back; cancelling leaves the cell
                        // unchanged and raises no event.
                        if (result.BoolValue)
                        {
                            Grid[rowIndex] = result.StringValue;
                            InvokeValueChange(rowIndex);
                        }
                        break;
                    case OptionType.Script:
                         // Same call as the MultiText branch; for Script rows String1 holds the
                         // CnD.SaveInTable value taken when the row was created.
                         result = new FormScriptEditor().ShowMe(
                            Functions.CString(Grid.Cells[rowIndex, 0].Value) + Environment.NewLine + Environment.NewLine + CTxtIntoPTxt(Functions.CString(Grid.Rows[rowIndex].Key)),
                            Functions.CString(Grid.Cells[rowIndex, 0].Value),
                            Functions.CString(Grid[rowIndex]),
                            Functions.CString(Grid.Rows[rowIndex].Key),
                            e.String1);
                        if (result.BoolValue)
                        {
                            Grid[rowIndex] = result.StringValue;
                            InvokeValueChange(rowIndex);
                        }
                        break;
                }

            }
        }
        /// <summary>
        /// Maps a constraint key to its translated display text, for example "Not Empty" to the
        /// term "Must Fill"; any other key, including null converted to text, yields an empty
        /// string.
        /// </summary>
        string CTxtIntoPTxt(string p)
        {
            switch (p)
            {
                case "Empty":return Translator.Term( "None");
                case "Not Empty":return Translator.Term( "Must Fill"); 
                case "Unique":return Translator.Term( "Unique"); 
                case "Unique In Scop":return Translator.Term( "Unique With In Scope"); 
                default:return "";
            }

        }
        void InvokeValueChange(int rowIndex)
        {
            // The key is upper-cased before being sent, so a row keyed "Unique In Scop" reports
            // "UNIQUE IN SCOP"; the value is read through the same indexer CreateRowCore writes.
            ValueChanged(new ValueChangedEventArg(Functions.CString(
                Grid.Rows[rowIndex].Key).ToUpper()
                , Grid[rowIndex]));
        }

        public void ClearRows()
        {
            Grid.Rows.Clear();
        }


        #region Define Rows

        /// <summary>
        /// Boolean options become a drop-down of translated Yes and No mapped to 1 and 0; all other
        /// types pass on with no card type.
        /// </summary>
        internal iGRow CreateRow(int index, string title,string ToolTip ,OptionType opType, object Value)
        {
            if (opType == OptionType.Boolean)
            {
                List<IntAndString> ss = new List<IntAndString>();
                ss.Add(new IntAndString(1, Translator.Term("Yes")));
                ss.Add(new IntAndString(0, Translator.Term("No")));
                return CreateRowWithList(index, title, ToolTip, OptionType.ListIntAndString, Value, ICardType.None, ss );
            }
            else
                return CreateRowWithCard(index, title, ToolTip, opType, Value, ICardType.None);
                

        }
        /// <summary>
        /// Each overload in this chain fills one more default: no list, then an empty precondition,
        /// then ExtraValue -1.
        /// </summary>
        internal iGRow CreateRowWithCard(int index, string title, string ToolTip, OptionType opType, object Value, ICardType ct)
        {
            return CreateRowWithList(index, title, ToolTip, opType, Value, ct, null);
        }
        internal iGRow CreateRowWithList(int index, string title, string ToolTip, OptionType opType, object Value, ICardType ct, List<IntAndString> ListInfo)
        {
            return CreateRowWithNote(index, title, ToolTip, opType, Value, ct, ListInfo, "");
        }
        internal iGRow CreateRowWithNote(int index, string title, string ToolTip, OptionType opType, object Value, ICardType ct, List<IntAndString> ListInfo,string PreConditions)
        {
            return CreateRowCore(index, title, ToolTip, opType, Value, ct, ListInfo, PreConditions,-1);
        }
        /// <summary>
        /// index is the tree level of the new row, not its position; the row is always appended at
        /// the end of the grid.
        /// </summary>
        internal iGRow CreateRowCore(int index, string title, string ToolTip, OptionType opType, object Value, ICardType ct, List<IntAndString> ListInfo, string PreConditions,int ExtraValue)
        {
            //tooltip title, codingName, value[store real value relative to programer],Type,source,enteredby(user)
            iGRow newRow = Grid.Rows.Add();
            newRow.Key = title;
            newRow.Cells[0].Value = Translator.Term(ToolTip);
            newRow.Level = index;
            // A child row turns the row just above it into a parent when that row is top-level.
            // With levels 0, 1, 1, the second row makes the first expandable with a disabled,
            // colored value cell, while the third row sees a level-1 row above it and changes
            // nothing.
            if ((index > 0))
            {
                if ((Grid.Rows[newRow.Index - 1].Level == 0))
                {
                    Grid.Rows[newRow.Index - 1].TreeButton = iGTreeButtonState.Visible;
                    Grid.Rows[newRow.Index - 1].Cells[1].BackColor = ProgramProperties.StyleFormColor;
                    Grid.Rows[newRow.Index - 1].Expanded = true;
                    Grid.Rows[newRow.Index - 1].Cells[1].Enabled = iGBool.False;
                }
            }
            switch (opType)
            {
                case OptionType.FolderSelector:
                    newRow.Tag = new CellValueInformation(opType);
                    newRow.Cells[1].TypeFlags = iGCellTypeFlags.HasEllipsisButton | iGCellTypeFlags.NoTextEdit;
                    break;
                case OptionType.DataSearch:
                    newRow.Cells[1].TypeFlags = iGCellTypeFlags.HasEllipsisButton;
                    // Search details are looked up from the card type and stored in the tag along
                    // with the preconditions.
                    ThreeStringsValues s = Functions.GetSearchInformation(ct);
                    newRow.Tag = new CellValueInformation( opType, ct,  s.Value1, s.Value2, s.Value3,PreConditions);
                    break;
                case OptionType.ListIntAndString:
                    iGDropDownList DropDownList = new iGDropDownList();
                    // ListInfo is read here without a check, so this type needs a non-null list;
                    // each entry shows StringValue and carries IntValue.
                    for (int i = 0; i < ListInfo.Count;i++ )
                        DropDownList.Items.Add(
                            ListInfo[i].StringValue,
                            ListInfo[i].IntValue);
                    newRow.Cells[1].DropDownControl = DropDownList;
                    newRow.Cells[1].TypeFlags = iGCellTypeFlags.ComboPreferValue | iGCellTypeFlags.NoTextEdit;
                    newRow.Tag = new CellValueInformation( opType);
                    break;
                case OptionType.MultiText:
                    newRow.Tag = new CellValueInformation(opType);
                    newRow.Cells[1].TypeFlags = iGCellTypeFlags.HasEllipsisButton;
                    break;
                case OptionType.Equation:
                case OptionType.Script:
                    CellValueInformation tmp = new CellValueInformation( opType);
                    // SaveInTable is copied when the row is built, so later changes to
                    // CnD.SaveInTable are not seen by the editor.
                    tmp.String1 = CnD.SaveInTable;//savedIn
                    newRow.Tag = tmp;
                    newRow.Cells[1].TypeFlags = iGCellTypeFlags.HasEllipsisButton;
                    break;
                case OptionType.Color:
                    newRow.Cells[1].TypeFlags = iGCellTypeFlags.ComboPreferValue | iGCellTypeFlags.NoTextEdit;
                    // Each Color row gets its own drop-down instance.
                    ColorCellDropDown dropdownc=new ColorCellDropDown();
                    newRow.Cells[1].DropDownControl = dropdownc;
                    newRow.Tag = new CellValueInformation( opType);
                    dropdownc.ValueChanged += new iGAfterCommitEditEventHandler(dropdownc_ValueChanged);
                    break;
                case OptionType.Image:
                    newRow.Cells[1].TypeFlags = iGCellTypeFlags.HasEllipsisButton | iGCellTypeFlags.NoTextEdit;
                    newRow.Tag = new CellValueInformation(opType);
                    break;
                case OptionType.InternalDesign:
                    newRow.Cells[1].TypeFlags = iGCellTypeFlags.HasEllipsisButton | iGCellTypeFlags.NoTextEdit;
                    newRow.Tag = new CellValueInformation(opType);
                    break;
                case OptionType.Table:
                    newRow.Cells[1].TypeFlags = iGCellTypeFlags.HasEllipsisButton | iGCellTypeFlags.NoTextEdit;
                    newRow.Tag = new CellValueInformation(opType);
                    break;
                default:
                    newRow.Tag = new CellValueInformation(opType);
                    break;

            }
            // -1 means no extra value. The changed tag is written back because, if
            // CellValueInformation is a struct, unboxing gives only a copy.
            if (ExtraValue > -1)
            {
                CellValueInformation tt = (CellValueInformation)newRow.Tag;
                tt.ExtraValue = ExtraValue;
                newRow.Tag = tt;
            }
            // The value is assigned last, after the tag and editor flags are in place.
            Grid[newRow.Index] = Value;
            return newRow;
        }


        void dropdownc_ValueChanged(object sender, iGAfterCommitEditEventArgs e)
        {
            
        }

        #endregion

    }

    /// <summary>
    /// Payload of ValueChanged: the upper-cased row key as Name and the cell value as Value.
    /// </summary>
    public class ValueChangedEventArg
    {
        public string Name;
        public object Value;
        public ValueChangedEventArg(string nKey,object nValue)
        {
            Name = "";Value = null;
            Name=nKey;
            Value = nValue;
        }
    }
}
