/*
 * Fills this property grid with rows describing the selected report control, which is held in
 * targetControl. Each row's Key is the property name, its "Property" cell holds the translated
 * caption, and its "Value" cell holds an editor. ApplyPropertyValue picks the property, reads its
 * current value from targetControl cast to the matching control type, and passes it to a row
 * helper. ApplyAllProperties, ApplyFieldAndStyle and ApplyStyleProperties request properties in a
 * fixed sequence. Every helper appends with Rows.Add, so that sequence sets the row order in the
 * grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.ForProgram;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class ObdavoGridProperties : EGrid
    {
        /// <summary>
        /// The Value cell is set up by ColorCell.SetColorCell with the control's current color.
        /// </summary>
        private void AddColorRow(string Property, string Caption, Color Value)
        {
            iGRow row = Rows.Add();
            row.Key = Property;
            row.Cells["Property"].Value = Caption;
            GridProperties.ColorCell.SetColorCell((iGCell)row.Cells["Value"], Value);
        }

        /// <summary>
        /// Passes ModeEnabled as true, so a TextAlignment request does produce a row.
        /// </summary>
        private void ApplyProperty(PropertyType Property)
        {
            ApplyPropertyValue(Property, true);
        }

        /// <summary>
        /// Most cases cast targetControl to a concrete control type. Asking for a property the
        /// control's type doesn't support throws InvalidCastException, so callers must only request
        /// properties that suit the control.
        /// </summary>
        private void ApplyPropertyValue(PropertyType Property, bool ModeEnabled)
        {
            switch (Property)
            {
                case PropertyType.Text:
                    // When textValue is non-empty it is translated and used as the caption, for
                    // example a field label. Otherwise the generic "Text" term is used. In both
                    // cases the value is the control's Text.
                    if (textValue.Length > 0) SetRowText("Text", Translator.Term(textValue), this.targetControl.Text);
                    else SetRowText("Text", Translator.Term("Text"), this.targetControl.Text);
                    break;

                case PropertyType.Format:
                    // This is an exact type comparison, so a subclass of InfoControl falls through
                    // to the DataControl cast.
                    if (this.targetControl.GetType() == typeof (InfoControl))
                    {
                        SetRowText("Format", Translator.Term("Format"), ((InfoControl) this.targetControl).Format);
                    }
                    else
                        SetRowText("Format", Translator.Term("Format"), ((DataControl)this.targetControl).Format);
                    break;

                case PropertyType.BackColor:

                    AddColorRow("BackColor", Translator.Term("BackColor"), this.targetControl.BackColor);
                    break;

                case PropertyType.ForeColor:
                    AddColorRow("ForeColor", Translator.Term("ForeColor"), this.targetControl.ForeColor);
                    break;

                case PropertyType.Height:
                    AddIntegerRow("Height", Translator.Term("Height"), this.targetControl.Height);
                    break;

                case PropertyType.Left:
                    AddIntegerRow("Left", Translator.Term("Left"), this.targetControl.Left);
                    break;

                case PropertyType.Top:
                    AddIntegerRow("Top", Translator.Term("Top"), this.targetControl.Top);
                    break;

                case PropertyType.Width:
                    AddIntegerRow("Width", Translator.Term("Width"), this.targetControl.Width);
                    break;

                case PropertyType.Font:
                    AddFontRow("Font", Translator.Term("Font"), this.targetControl.Font);
                    break;

                case PropertyType.TextAlignment:
                    // ModeEnabled is checked only here. When it is false, no alignment row is
                    // added at all.
                    if (ModeEnabled)
                        SetRowAlignment("TextAlignment", Translator.Term("TextAlignment"), ((LabelControl) this.targetControl).TextAlign);
                    break;

                case PropertyType.Border:
                    // The "is" checks also match subclasses and are tried in this order, so the
                    // first matching type wins. Any other control is assumed to be a LabelControl.
                    if (targetControl is ImageBox)
                        AddBorderRow("Border", Translator.Term("Border"), ((ImageBox) this.targetControl).Borders);
                    else if (targetControl is ImageData)
                        AddBorderRow("Border", Translator.Term("Border"), ((ImageData)this.targetControl).Borders);
                    else if (targetControl is ImageControl)
                        AddBorderRow("Border", Translator.Term("Border"), ((ImageControl)this.targetControl).Borders);
                    else AddBorderRow("Border", Translator.Term("Border"), ((LabelControl)this.targetControl).Borders);

                    break;

                case PropertyType.Image:
                    AddImageRow("Image", Translator.Term("Image"), ((ImageBox) this.targetControl).Image);
                    break;

                case PropertyType.BarcodeType:
                    AddChoiceRow("BarcodeType", Translator.Term("BarcodeType"), Dalratra.Classes.Statics.BarcodeTypes(), ((DataControl) this.targetControl).BarcodeType);
                    break;

                case PropertyType.InformationType:
                    AddChoiceRow("InformationType", Translator.Term("InformationType"), Dalratra.Classes.Statics.InformationTypes(), ((InfoControl) this.targetControl).InfoType);
                    break;

                case PropertyType.Equation:
                    // A GridBox supplies its DataSource. Any other control is treated as a
                    // DataControl and supplies FieldSource. Both also pass the control's Text.
                    if (targetControl is GridBox)
                        AddScriptRow(this.targetControl.Text, ((GridBox)this.targetControl).DataSource);
                    else AddScriptRow(this.targetControl.Text, ((DataControl)this.targetControl).FieldSource);
                    break;

                case PropertyType.PrintUnPrinted:
                    // This caption is translated through ProgramLanguage.Term, not
                    // Translator.Term.
                    SetRowDropDown("PrintOnlyUnPrinted", Dalratra.Classes.ProgramLanguage.Term("PrintOnlyUnPrinted"), ((nUnderControl) this.targetControl).PrintOnlyUnPrinted);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a drop-down list from Source, using each ChoiceValue's Value and Text, and
        /// preselects the item matching Value.
        /// </summary>
        private void AddChoiceRow(string Property, string Caption, List<ChoiceValue> Source, int Value)
        {
            TenTec.Windows.iGridLib.iGRow Row = this.Rows.Add();
            Row.Key = Property;
            Row.Cells["Property"].Value = Caption;
            TenTec.Windows.iGridLib.iGDropDownList Drop = new TenTec.Windows.iGridLib.iGDropDownList();
            for (int i = 0; i < Source.Count; i++)
            {
                try
                {
                    Drop.Items.Add(Source[i].Value, Source[i].Text);
                }
                catch (Exception)
                {
                    // The row was added before the loop. An exception while adding an item
                    // therefore leaves a row with a caption but no drop-down and no value.
                    return;
                }
            }

            Row.Cells["Value"].TypeFlags = TenTec.Windows.iGridLib.iGCellTypeFlags.ComboPreferValue;
            Row.Cells["Value"].DropDownControl = Drop;
            // This assignment replaces the ComboPreferValue flags set just above, so the cell ends
            // with NoTextEdit only.
            Row.Cells["Value"].TypeFlags = TenTec.Windows.iGridLib.iGCellTypeFlags.NoTextEdit;
            Row.Cells["Value"].Value = FindChoiceItem(Drop, Value);
        }

        /// <summary>
        /// Scans the items in order and returns the first one whose Value, converted with ToString
        /// and int.Parse, equals Value. If none matches, it falls back to the first item, and it
        /// returns null for an empty list. For example, with items 0, 1, 2 and Value 5 it returns
        /// item 0. An item whose value text is not an integer makes int.Parse throw
        /// FormatException.
        /// </summary>
        private TenTec.Windows.iGridLib.iGDropDownListItem FindChoiceItem(TenTec.Windows.iGridLib.iGDropDownList Drop, int Value)
        {
            for (int i = 0; i < Drop.Items.Count; i++)
            {
                if (int.Parse(Drop.Items[i].Value.ToString()) == Value)
                    return Drop.Items[i]; 
            }

            if (Drop.Items.Count > 0) return Drop.Items[0];
            else return null;
        }

        /// <summary>
        /// The cell shows only a translated label, while the Image itself is kept in the cell's
        /// Tag. A null image shows the "Unload" term and clears Tag. The ellipsis button is the
        /// only way to edit the cell, because text entry is turned off.
        /// </summary>
        private void AddImageRow(string Property, string Caption, Image Value)
        {
            iGRow row = Rows.Add();
            row.Key = Property;
            row.Cells["Property"].Value = Caption;
            if (Value != null)
            {
                row.Cells["Value"].Value = Translator.Term("Image");
                row.Cells["Value"].Tag = Value;
            }
            else
            {
                row.Cells["Value"].Value = Translator.Term("Unload");
                row.Cells["Value"].Tag = null;
            }
            
            row.Cells["Value"].TypeFlags = iGCellTypeFlags.HasEllipsisButton | iGCellTypeFlags.NoTextEdit;
        }

        private void AddBorderRow(string Property, string Caption, BorderLines Value)
        {
            iGRow row = Rows.Add();
            row.Key = Property;
            row.Cells["Property"].Value = Caption;
            // The displayed text comes from the border flags as an int. The enum value itself goes
            // in Tag so it can be read back without parsing the text.
            row.Cells["Value"].Value = Dalratra.Classes.Functions.BorderValueString((int)Value);
            row.Cells["Value"].Tag = Value;
            row.Cells["Value"].TypeFlags = iGCellTypeFlags.ComboPreferValue | iGCellTypeFlags.NoTextEdit;
            // Each border row gets its own BorderLineDropDown instance as its editor.
            Dalratra.Controls.Report.DesignCard.GridProperties.BorderLineDropDown Drop = new GridProperties.BorderLineDropDown();
            row.Cells["Value"].DropDownControl = Drop;
        }

        /// <summary>
        /// LabelIt is false, so the Border row is included.
        /// </summary>
        private void ApplyAllProperties()
        {
            ApplyFieldAndStyle(true, false);
        }

        /// <summary>
        /// Rows are added in this sequence: FieldSource first, then the style rows, then Border.
        /// Passing LabelIt as true leaves out the Border row.
        /// </summary>
        private void ApplyFieldAndStyle(bool ModeEnabled, bool LabelIt)
        {
            ApplyPropertyValue(PropertyType.FieldSource, ModeEnabled);
            ApplyStyleProperties(ModeEnabled);
            if (!LabelIt) ApplyPropertyValue(PropertyType.Border, ModeEnabled);

        }

        /// <summary>
        /// Adds the colors, then font, then alignment, then size, then position, in that order. A
        /// false ModeEnabled drops only the alignment row.
        /// </summary>
        private void ApplyStyleProperties(bool ModeEnabled)
        {
            ApplyPropertyValue(PropertyType.BackColor, ModeEnabled);
            ApplyPropertyValue(PropertyType.ForeColor, ModeEnabled);
            ApplyPropertyValue(PropertyType.Font, ModeEnabled);
            ApplyPropertyValue(PropertyType.TextAlignment, ModeEnabled);
            ApplyPropertyValue(PropertyType.Width, ModeEnabled);
            ApplyPropertyValue(PropertyType.Height, ModeEnabled);
            ApplyPropertyValue(PropertyType.Left, ModeEnabled);
            ApplyPropertyValue(PropertyType.Top, ModeEnabled);
        }
    }
}
