/*
 * Writes a designed data-entry control, and then its child controls, as rows sent through
 * Functions.InsertValues with the numbers 34 and 35. CustomizeControl first writes a row
 * describing the control itself, built from rname, its AccessibleName, a type number and oname. It
 * then reads a number back with a scalar query. That number, code, prefixes every later settings
 * row for the control. Helpers from the same partial class add type-specific settings, followed by
 * geometry, font size, flag rows and related tables. Children are visited depth-first after their
 * parent's rows, taking either code or the parent's AccessibleName as their oname.
 */
using System;
using Dalratra.Classes;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using System.Drawing;
using System.Resources;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.Customize;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.DataEntry;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        #region CreateToImport
        /// <summary>
        /// Only the top-level call should pass first as true, because every recursive call passes
        /// false and geometry rows are written only when first holds. isedit decides whether Button
        /// controls are recorded at all. It is passed on to children of Form and Custom controls,
        /// but LocalGroup children always receive false.
        /// </summary>
        static void CustomizeControl(Control c, string rname, string oname, 
            bool isedit, bool first)
        {
            // Controls whose type maps to None produce no rows, and their children are never
            // visited.
            ControlType crType = GetCrType(c);
            if (crType == ControlType.None) return;
            int code;
            string sp;
            switch (crType)
            {
                case ControlType.TextBox:
                    // For TextBox the type number in the row is the DesignTextBox ValueType cast
                    // to int, not the ControlType value that the other branches use.
                    Functions.InsertValues(34, DATACOPY.ColumnList[13], string.Concat(StringTable.StringTable.GetString2(1378), rname,
                        StringTable.StringTable.GetString2(4972), c.AccessibleName, StringTable.StringTable.GetString2(4984),
                        ((int)((DesignTextBox)c).ValueType).ToString(), StringTable.StringTable.GetString2(5020), oname,
                        StringTable.StringTable.GetString2(1378)), true);
                    break;
                case ControlType.Button:
                    // Outside edit mode a Button returns before anything is written, so no code is
                    // fetched and no settings, geometry or related-table rows follow.
                    if (!isedit) return;
                    Functions.InsertValues(34, DATACOPY.ColumnList[13], string.Concat(StringTable.StringTable.GetString2(1378), rname,
                        StringTable.StringTable.GetString2(4972), c.AccessibleName, StringTable.StringTable.GetString2(4984),
                        ((int)crType).ToString(), StringTable.StringTable.GetString2(5020), oname,
                        StringTable.StringTable.GetString2(1378)), true);
                    break;
                case ControlType.TabControl:
                    // TabControl, GroupBox, LocalGroup and the default case build exactly the same
                    // row as Button, using the ControlType number.
                    Functions.InsertValues(34, DATACOPY.ColumnList[13], string.Concat(StringTable.StringTable.GetString2(1378), rname,
                        StringTable.StringTable.GetString2(4972), c.AccessibleName, StringTable.StringTable.GetString2(4984),
                        ((int)crType).ToString(), StringTable.StringTable.GetString2(5020), oname,
                        StringTable.StringTable.GetString2(1378)), true);
                    break;
                case ControlType.GroupBox:
                    Functions.InsertValues(34, DATACOPY.ColumnList[13], string.Concat(StringTable.StringTable.GetString2(1378), rname,
                        StringTable.StringTable.GetString2(4972), c.AccessibleName, StringTable.StringTable.GetString2(4984),
                        ((int)crType).ToString(), StringTable.StringTable.GetString2(5020), oname,
                        StringTable.StringTable.GetString2(1378)), true);
                    break;
                case ControlType.DesignListImages:
                    // DesignListImages sends its row to a different target than ColumnList[13]. It
                    // also appends one more field: the background image converted to a string, or
                    // a fixed string when there is no image.
                    Functions.InsertValues(34, StringTable.StringTable.GetString2(921698), string.Concat(StringTable.StringTable.GetString2(1378), rname,
                        StringTable.StringTable.GetString2(4972), c.AccessibleName, StringTable.StringTable.GetString2(4984),
                        ((int)crType).ToString(), StringTable.StringTable.GetString2(5020), oname,
                        StringTable.StringTable.GetString2(4984),
                        c.BackgroundImage == null ? StringTable.StringTable.GetString2(4992) :
                        Functions.ConvertImageToString(c.BackgroundImage, true)), true);
                    break;
                case ControlType.LocalGroup:
                    Functions.InsertValues(34, DATACOPY.ColumnList[13], string.Concat(StringTable.StringTable.GetString2(1378), rname,
                        StringTable.StringTable.GetString2(4972), c.AccessibleName, StringTable.StringTable.GetString2(4984),
                        ((int)crType).ToString(), StringTable.StringTable.GetString2(5020), oname,
                        StringTable.StringTable.GetString2(1378)), true);
                    break;
                default:
                    Functions.InsertValues(34, DATACOPY.ColumnList[13], string.Concat(StringTable.StringTable.GetString2(1378), rname,
                        StringTable.StringTable.GetString2(4972), c.AccessibleName, StringTable.StringTable.GetString2(4984),
                        ((int)crType).ToString(), StringTable.StringTable.GetString2(5020), oname,
                        StringTable.StringTable.GetString2(1378)), true);
                    break;
            }
            // code is fetched only after the insert above. Every row written from here on for this
            // control starts with code.ToString().
            code = (int)Functions.GetNumber(StringTable.StringTable.GetString2(206286), DataAccessingType.Scalar);
            // An empty AccessibleName is replaced on the control itself with a name formatted from
            // code, so the change outlasts this call. The row written above still carried the
            // earlier empty name.
            if (Functions.NoText(c.AccessibleName))
                c.AccessibleName = string.Format(StringTable.StringTable.GetString2(195136), code);
            sp = c.AccessibleName;
            // Forms get no name row. Every other control gets code, a separator string, sp and a
            // closing string.
            if (crType != ControlType.Form) Functions.InsertValues(35, DATACOPY.ColumnList[35], code.ToString() +
                StringTable.StringTable.GetString2(921802) + sp + StringTable.StringTable.GetString2(1378), true);
            // The first dispatch hands code, as a string, to a settings helper for the type.
            // GroupBox, TabControl, Grid and SpToolDynamic also receive rname.
            switch (crType)
            {
                case ControlType.Button:
                    InsertControlObjectValues(code.ToString(), c);
                    break;
                case ControlType.Label:
                    AddLabelSettings(code.ToString(), (DesignLabel)c);
                    break;
                case ControlType.Form:
                    SaveMainValueFormSettings(code.ToString(), (XtrDataEntryDesigner)c);
                    break;
                case ControlType.TextBox:
                    AddTextBoxSettings(code.ToString(), (DesignTextBox)c);
                    break;
                case ControlType.Search:
                    SaveFindBoxSettings(code.ToString(), (DesignFindBox)c);
                    break;
                case ControlType.ButtonControl:
                    InsertButtonSettings(code.ToString(), (DesignButton)c);
                    break;
                case ControlType.DropDown:
                    InsertDropDownVisibility(code.ToString(), (SpDropDown)c);
                    break;
                case ControlType.Image:
                    InsertImageBoxSettings(code.ToString(), (DesignImageBox)c);
                    break;
                case ControlType.CheckBox:
                    AddCheckBoxSettings(code.ToString(), (DesignCheckBox)c);
                    break;
                case ControlType.GroupBox:
                    InsertGroupBoxSettings(code.ToString(), rname, (ObdavoGroupBox)c);
                    break;
                case ControlType.LocalGroup:
                    // Children of a LocalGroup get code as their oname and isedit false, so
                    // Buttons inside a local group are skipped entirely.
                    foreach (Control n in c.Controls)
                        CustomizeControl(n, rname, code.ToString(), false, false);
                    break;
                case ControlType.TabControl:
                    InsertTabControlGroups(code.ToString(), rname, (SpTabControl)c);
                    break;
                case ControlType.Grid:
                    SaveGridBoxSettings(code.ToString(), rname, (DesignGridBox)c);
                    break;
                case ControlType.SpToolDynamic:
                    SaveDynamicToolSettings(code.ToString(), rname, (SpDinamicTool)c);
                    break;
                default:
                    if (c is XtrDataText)
                    {
                        // A hidden XtrDataText gets a row only here. The char '0' is appended to
                        // the string, so with code 12 the value becomes "12C50".
                        if (!(c as XtrDataText).IsVisible) Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + "C5" +
                            '0', true);
                    }
                    break;
            }
            // Position is clamped only when there is a parent. With parent width 300 and Left 350,
            // Left becomes 300 minus the control's width. With Left -5 it becomes 0. A Left equal
            // to the parent's width is left as it is, because the test is strict.
            if (c.Parent != null)
            {
                if (c.Left < 0) c.Left = 0;
                if (c.Left > c.Parent.Width) c.Left = c.Parent.Width - c.Width;
                if (c.Top < 0) c.Top = 0;
                if (c.Top > c.Parent.Height) c.Top = c.Parent.Height - c.Height;
            }
            if (first)
            {
                // These rows store height, width, top, left, tab index and visibility. They are
                // written after the clamping, so the clamped values are the ones stored.
                // Convert.ToByte turns Visible into 0 or 1.
                Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + StringTable.StringTable.GetString2(921850) +
                    c.Height.ToString(), true);
                Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + StringTable.StringTable.GetString2(921872) +
                    c.Width.ToString(), true);
                Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + StringTable.StringTable.GetString2(921896) +
                    c.Top.ToString(), true);
                Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + StringTable.StringTable.GetString2(921916) +
                    c.Left.ToString(), true);
                Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + StringTable.StringTable.GetString2(921934) +
                    c.TabIndex.ToString(), true);
                Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + StringTable.StringTable.GetString2(921962) +
                    Convert.ToByte(c.Visible).ToString(), true);
            }
            // Font size is stored only for non-form controls when NoText holds for the parent or
            // the size differs from the parent's. When NoText holds, the || short-circuits and
            // c.Parent.Font is never read.
            if (crType != ControlType.Form && (Functions.NoText(c.Parent) ||
                c.Font.Size != c.Parent.Font.Size))
                Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + StringTable.StringTable.GetString2(921988) +
                    c.Font.Size.ToString(), true);
            // The third dispatch adds flag rows, each made of code, a short tag and a byte value.
            // For example, code 12 with IsVisible true gives "12C51".
            switch (crType)
            {
                case ControlType.DesignListImages:
                    InsertTreeImageSettings((DesignTreeImages)c, code.ToString(), rname);
                    break;
                case ControlType.TextBox:
                    // TextBox always writes its C5 row, whether the control is visible or not.
                    Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() +
                        "C5" + Convert.ToByte(((DesignTextBox)c).IsVisible), true);
                    break;
                case ControlType.Custom:
                    // The choice is made on the exact runtime type name. A subclass with a
                    // different name falls to the default branch, where only its children are
                    // visited.
                    switch (c.GetType().Name)
                    {
                        // Both panels of the split container are walked, and their children get sp
                        // as their oname.
                        case "Panel": foreach (Control o in ((ObdavoSplitContainer)c).Panel1.Controls)
                            CustomizeControl(o, rname, sp, isedit, false);
                        foreach (Control o in ((ObdavoSplitContainer)c).Panel2.Controls)
                            CustomizeControl(o, rname, sp, isedit, false); break;
                        // The row is written only when sorting is off, so its stored value is
                        // always 0, giving for example "12D00".
                        case "XtrEnterDataGrid": if (!((XtrEnterDataGrid)c).AllowUserToSortData)
                            Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() +
                            "D0" + Convert.ToByte(((XtrEnterDataGrid)c).AllowUserToSortData),
                            true); break;
                        // Visibility and Multiline are always written. C75 is written only when
                        // IsNeeded is true, so its byte is always 1.
                        case "XtrDataText": case "MyTextBox": Functions.InsertValues(35, DATACOPY.ColumnList[53],
                    code.ToString() + "C5" + Convert.ToByte(((XtrDataText)c).IsVisible), true);
                            Functions.InsertValues(35, DATACOPY.ColumnList[53],
                         code.ToString() + "C9" + Convert.ToByte(((Elegant.Ui.TextBox)c).Multiline),
                              true);
                            if (((XtrDataText)c).IsNeeded) Functions.InsertValues(35, DATACOPY.ColumnList[53],
                    code.ToString() + "C75" + Convert.ToByte(((XtrDataText)c).IsNeeded), true);
                            break;
                        case "XtrDataPassword": Functions.InsertValues(35, DATACOPY.ColumnList[53],
                    code.ToString() + "C5" + Convert.ToByte(((XtrDataText)c).IsVisible), true);
                            Functions.InsertValues(35, DATACOPY.ColumnList[53],
                         code.ToString() + "C9" + Convert.ToByte(((Elegant.Ui.TextBox)c).Multiline),
                              true);
                            break;
                        // This branch, like the image branch, uses return rather than break.
                        // InsertRelatedTables is therefore never reached for these controls, even
                        // when Tag holds a ControlInfo.
                        case "XtrEnterData5Combo": Functions.InsertValues(35, DATACOPY.ColumnList[53],
                    code.ToString() + "C5" + Convert.ToByte(((XtrDataCombo)c).IsVisible), true);
                            return;
                        case "XtrEnterData5Image":
                            if (((EnterImageData)c).GetFromScanner) Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() +
                            "C76" + Convert.ToByte(((EnterImageData)c).GetFromScanner), true);
                            return;
                        case "XtrEnterData5Date": Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + 
                            "C5" + Convert.ToByte(((XtrDataDate)c).IsVisible), true);
                            Functions.InsertValues(35, DATACOPY.ColumnList[53],
                    code.ToString() + "C9" + Convert.ToByte(((Elegant.Ui.TextBox)c).Multiline),
                    true); break;
                        // The C75 and C9 rows for XtrSearchData are written only when their flags
                        // are true. DefaultValue longer than 5 characters and SearchCondition
                        // longer than 2 characters go to ColumnList[35]. Before that, occurrences
                        // of string 1378 in them are replaced by string 8178, and string 1378 is
                        // appended at the end.
                        case "XtrSearchData": Functions.InsertValues(35, DATACOPY.ColumnList[53],
                    code.ToString() + "C5" + Convert.ToByte(((XtrSearchData)c).IsVisible), true);
                            if(((XtrSearchData)c).IsNeeded) Functions.InsertValues(35, DATACOPY.ColumnList[53],
                    code.ToString() + "C75" + Convert.ToByte(((XtrSearchData)c).IsNeeded), true);
                            if (((Elegant.Ui.TextBox)c).Multiline) Functions.InsertValues(35, DATACOPY.ColumnList[53],
                    code.ToString() + "C9" + Convert.ToByte(((Elegant.Ui.TextBox)c).Multiline), true);
                            if (((XtrSearchData)c).DefaultValue.Length > 5) Functions.InsertValues(35, DATACOPY.ColumnList[35],
                    code.ToString() + "C13" + ((XtrSearchData)c).DefaultValue.Replace(StringTable.StringTable.GetString2(1378),
                    StringTable.StringTable.GetString2(8178)) + StringTable.StringTable.GetString2(1378), true);
                            if (((XtrSearchData)c).SearchCondition.Length > 2) Functions.InsertValues(35, DATACOPY.ColumnList[35],
                    code.ToString() + "C78" + ((XtrSearchData)c).SearchCondition.Replace(StringTable.StringTable.GetString2(1378),
                    StringTable.StringTable.GetString2(8178)) + StringTable.StringTable.GetString2(1378), true);
                            break;
                        case "XtrToggleButton": Functions.InsertValues(35, DATACOPY.ColumnList[53], code.ToString() + 
                            "C5" + Convert.ToByte(((XtrToggleButton)c).IsVisible), true); break;
                        default:
                            // For any other custom type no flag rows are written, and only its
                            // children are recorded, with sp as their owner.
                            foreach (Control o in c.Controls)
                                CustomizeControl(o, rname, sp, isedit, false);
                            break;
                    }
                    break;
                case ControlType.Form:
                    // A form's children are recorded after its own settings and flag rows, with sp
                    // as their oname and the same isedit value.
                    foreach (Control o in c.Controls)
                        CustomizeControl(o, rname, sp, isedit, false);
                    break;
                case ControlType.Label:
                    break;
            }
            // Related tables are added using the numeric code and rname. This step runs only for
            // controls that did not return earlier in the method.
            if (c.Tag is ControlInfo)
            {
                InsertRelatedTables((ControlInfo)c.Tag, code, rname);
            }
        }
        #endregion
    }
}
