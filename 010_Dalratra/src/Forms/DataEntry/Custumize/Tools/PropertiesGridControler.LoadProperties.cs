/*
 * Fills the properties grid for the control chosen in the designer. LoadProperties clears the
 * grid, then walks the property collection that CustomizeTools returns for that control. A few
 * shared property names each produce a fixed group of rows. Any other name is passed, only while
 * exactly one control is selected, to a helper picked by the control's ControlType. The helpers
 * shown match the part of the name after its first dot and add rows through CreateRow and its list
 * variants, and all grid filling sits between SetPropertiesWillBeLoad and SetPropertiesLoaded on
 * the same control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Customize;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public partial class PropertiesGridControler : MultiChoicesPrepare
    {
        #region Properties

        /// <summary>
        /// Returns the selection from whichever designer reference is set, checking CnD before
        /// CndV2, so CnD wins when both exist; returns null when neither is set.
        /// </summary>
        private List<Control> GetSelectedControls()
        {
            if (CnD != null) return CnD.SelectedControls;
            if (CndV2 != null) return CndV2.SelectedControls;
            return null;
        }

        /// <summary>
        /// Gives the first control of the list, or null for an empty list; the list itself must not
        /// be null.
        /// </summary>
        private Control GetFirstControl(List<Control> c)
        {
            if (c.Count > 0) return c[0];
            return null;
        }

        #endregion

        #region Methodes

        private void LoadProperties()
        {
            // Clearing first means an empty selection leaves an empty grid rather than the
            // previous control's rows.
            Grid.Rows.Clear();
            Control selectedC = GetSelectedControl();
            if (selectedC == null) return;
            // Called only after a control is known, so the early return above skips both this and
            // SetPropertiesLoaded.
            SetPropertiesWillBeLoad(selectedC);
            selectedControlType = CustomizeTools.GetCrType(selectedC);
            // The item order of this collection decides the row order in the grid.
            PropertiesCollection b = CustomizeTools.ControlProperteis(selectedC);
            for (int i = 0; i < b.Items.Count; i++)
            {
                string name = b.Items[i].Name;
                // Each matched name adds a row passed 0 that opens the group and rows passed 1
                // beneath it; continue then skips the per-type step for that item.
                switch (name)
                {
                    case "TheDescription":
                        CreateRow(0, "TheDescription", "TheDescription", OptionType.Text, "");
                        CreateRow(1, "Description", "Description1", OptionType.Color, selectedC.BackColor);
                        continue;
                    case "BackColor":
                        // Summary cells are built as "D", the values joined by " , ", and a
                        // trailing space, so a font of size 9 gives "D" + name + " , 9 ".
                        CreateRow(0, "BackColor", "BackColor", OptionType.Category,
                            string.Concat(new[] { "D", selectedC.Font.Name, " , ", selectedC.Font.Size.ToString(), " " }));
                        CreateRow(1, "ForeColor", "ForeColor", OptionType.Number, selectedC.Font.Size);
                        continue;
                    case "Font":
                        CreateRow(0, "Font", "Font", OptionType.Category, string.Concat("D", selectedC.TabIndex.ToString(), " "));
                        CreateRow(1, "TabStop", "TabStop", OptionType.Boolean, selectedC.TabStop);
                        CreateRow(1, "ForeColor", "ForeColor", OptionType.Number, selectedC.TabIndex);
                        continue;
                    case "ForeColor":
                        CreateRow(0, "ForeColor", "ForeColor", OptionType.Category,
                            string.Concat(new[] { "D", selectedC.Left.ToString(), " , ", selectedC.Top.ToString(), " " }));
                        CreateRow(1, "Location.X", "Location.X", OptionType.Number, selectedC.Left);
                        CreateRow(1, "Location.Y", "Location.Y", OptionType.Number, selectedC.Top);
                        continue;
                    case "Location":
                        // For a control 120 wide and 30 high this summary reads "D120 , 30 ".
                        CreateRow(0, "Location", "Location", OptionType.Category,
                            string.Concat(new[] { "D", selectedC.Width.ToString(), " , ", selectedC.Height.ToString(), " " }));
                        CreateRow(1, "Size.Width", "Size.Width", OptionType.Number, selectedC.Width);
                        CreateRow(1, "Size.Height", "Size.Height", OptionType.Number, selectedC.Height);
                        continue;
                    case "Text":
                        CreateRow(0, "Text", "Text", OptionType.Text, "");
                        CreateRow(1, "Text", "Text", OptionType.Text, selectedC.Text);
                        CreateRow(1, "Text", "Text", OptionType.InternalDesign, ((DesignTreeImages)selectedC).InternalControls);
                        CreateRow(1, "Image", "Image", OptionType.Image, CusArticle.Image(selectedC));
                        continue;
                }
                // With several controls selected, only the shared groups above are shown, since
                // type-specific rows describe one control.
                if (GetSelectedControls().Count == 1)
                {
                    // Types not listed here add nothing for names outside the shared groups.
                    switch (selectedControlType)
                    {
                        case ControlType.Form:
                            PopulateDesignerOptions((XtrDataEntryDesigner)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.Button:
                            ConfigureButtonOptions((XtrButton)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.CheckBox:
                            WriteCheckBoxSettings((DesignCheckBox)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.TextBox:
                            WriteFieldOptions((DesignTextBox)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.Search:
                            PopulateFindBoxOptions((DesignFindBox)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.Custom:
                            FillControlProperties(selectedC, b.Items[i].Name, b.Items[i].Value);
                            break;
                        case ControlType.GroupBox:
                            FillGroupBoxProperties((DsnObdavoGroupBox)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.Grid:
                            FillGridBoxProperties((DesignGridBox)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.Label:
                            AddLabelProperties((DesignLabel)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.SpToolDynamic:
                            WriteSaveImageOptions((SpDinamicTool)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.Image:
                            AddImageBoxProperties((DesignImageBox)selectedC, b.Items[i].Name);
                            break;
                        case ControlType.DropDown:
                            AddDropDownProperties((SpDropDown)selectedC, b.Items[i].Name);
                            break;
                    }
                }
            }
            // Pairs with SetPropertiesWillBeLoad once every item has added its rows.
            SetPropertiesLoaded(selectedC);
        }

        #endregion

        #region Private Methodes
        private void AddDropDownProperties(SpDropDown c, string e)
        {
            // Only the text after the first dot is matched, so "x.Visible" and "y.Visible" are
            // treated alike.
            string text = e.AfterFirstChar('.');
            if (text != null)
            {
                // Any other suffix adds no rows; both rows added are bound to IsVisible.
                if (text != "Visible") return;
                CreateRow(0, "IsVisible", "IsVisible", OptionType.Boolean, c.IsVisible);
                CreateRow(1, "IsVisible", "IsVisible", OptionType.Boolean, c.IsVisible);
            }
        }
        /// <summary>
        /// Adds image box rows for three suffixes: ReadOnly, Location and SaveInField; any other
        /// suffix adds nothing.
        /// </summary>
        private void AddImageBoxProperties(DesignImageBox c, string e)
        {
            string text = e.AfterFirstChar('.');
            if (text == "ReadOnly")
            {
                // A control with no name is given "Control" plus the current tick count, which
                // changes the control itself and keeps the description row from being blank.
                if (Functions.NoText(c.Name))
                {
                    c.Name = string.Concat("Control", DateTime.Now.Ticks.ToString());
                }
                CreateRow(0, "TheDescription", "TheDescription", OptionType.Text, c.Name);
                return;
            }
            if (text == "Location")
            {
                // The Text row appears only for a control with no parent or one placed inside a
                // DesignGridBox.
                if (c.Parent == null || c.Parent is DesignGridBox)
                {
                    CreateRow(0, "Text", "Text", OptionType.Text, c.Text);
                }
                return;
            }
            if (text != "SaveInField") return;

            CreateRow(0, "SaveInField", "SaveInField", OptionType.Text, c.SaveInField);
            CreateRow(1, "Picture", "SaveInField", OptionType.Text, c.SaveInField);
            CreateRow(1, "Get from scanner", "GetFromScanner", OptionType.Boolean, c.GetFromScanner);
            CreateRow(1, "Allow Duplicate", "AllowDuplicate", OptionType.Boolean, c.AllowDuplicate);
            CreateRow(1, "DefaultLocation", "DefaultLocation", OptionType.FolderSelector, c.DefaultLocation);

            // The list ids are the stored SaveMethod values: 0 keeps the existing file and 1
            // overwrites it.
            List<IntAndString> list = new List<IntAndString>();
            list.Add(new IntAndString(0, "Keep existing file"));
            list.Add(new IntAndString(1, "Overwrite with new"));
            CreateRowWithList(1, "SaveMethod", "SaveMethod", OptionType.ListIntAndString, c.SaveMethod, ICardType.None, list);

            CreateRowCore(1, "MyFunction", "MyFunction", OptionType.Equation, c.MyFunction, ICardType.None, null, "", 2);

            list = new List<IntAndString>();
            // Builds the FileType choices from the supported file list, in its order.
            foreach (Dalratra.Classes.Database.spSupportedFile supportedFile in Dalratra.Classes.Database.ExternalValues.FileTools.SupportedFiles)
            {
                // Each file type is narrowed to a byte to serve as the id, and its label is
                // translated only when NeedTranslate is set, otherwise FileTerm is shown as is.
                list.Add(new IntAndString((byte)supportedFile.FileType, supportedFile.NeedTranslate ? ProgramLanguage.Term(supportedFile.FileTerm) : supportedFile.FileTerm));
            }
            CreateRowWithList(1, "FileType", "FileType", OptionType.ListIntAndString, c.FileType, ICardType.None, list);
        }
        /// <summary>
        /// Adds label rows for two suffixes: ReadOnly gives the description row, naming the control
        /// first if it has no name, and LatinText gives the text rows.
        /// </summary>
        private void AddLabelProperties(DesignLabel c, string e)
        {
            string text = e.AfterFirstChar('.');
            if (text == "ReadOnly")
            {
                if (Functions.NoText(c.Name))
                {
                    c.Name = string.Concat("Control", DateTime.Now.Ticks.ToString());
                }
                CreateRow(0, "TheDescription", "TheDescription", OptionType.Text, c.Name);
                return;
            }
            if (text != "LatinText") return;

            // Both rows are passed 0, so Text and LatinText each start a group of their own.
            CreateRow(0, "Text", "Text", OptionType.Text, c.Text);
            CreateRow(0, "LatinText", "LatinText", OptionType.Text, c.LatinText);
        }
        #endregion
    }
}
