/*
 * Pushes one property row of a design-card grid onto the control being designed. The row's
 * property name is upper-cased and looked up in a static name-to-position map that is built on
 * first use and shared by every instance. The position selects a switch case. Most cases cast the
 * control to the type that owns the property and assign a value read from the row's value cell. A
 * few cases instead hand off to other members of this class, or write a normalised value back into
 * the grid before applying it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.Report.DesignCard.GridProperties;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class ObdavoGridProperties : EGrid
    {
        /// <summary>
        /// Maps an upper-case property name to its case number. It stays null until
        /// GetPropertyIndexes first runs, then is reused by all grids.
        /// </summary>
        private static Dictionary<string, int> propertyIndexes;

        /// <summary>
        /// Resolves a numeric id through the global string table. Every key and cell column name in
        /// this file comes from here, except the one literal key.
        /// </summary>
        private static string LookupString(int id)
        {
            return global::StringTable.StringTable.GetString2(id);
        }

        /// <summary>
        /// Builds the map once and then returns the cached copy. Each key's value is its position
        /// in the array, so the first key maps to 0 and "INFORMATIONTYPE", the 26th entry, maps to
        /// 25. All 35 positions, 0 through 34, have a case below.
        /// </summary>
        private static Dictionary<string, int> GetPropertyIndexes()
        {
            if (propertyIndexes == null)
            {
                // The order of this list is the contract with the switch below: inserting,
                // removing or reordering an entry shifts every later case number.
                // "INFORMATIONTYPE" sits at position 25, which is the case that sets InfoType.
                string[] keys =
                {
                    LookupString(199658), LookupString(201668), LookupString(1402276), LookupString(754084),
                    LookupString(1402316), LookupString(150364), LookupString(202066), LookupString(1402248),
                    LookupString(201764), LookupString(1402348), LookupString(50336), LookupString(19754),
                    LookupString(202442), LookupString(202032), LookupString(195810), LookupString(201896),
                    LookupString(201918), LookupString(79472), LookupString(178062), LookupString(177976),
                    LookupString(30330), LookupString(202002), LookupString(134762), LookupString(1402364),
                    LookupString(61014), "INFORMATIONTYPE", LookupString(1402388), LookupString(202196),
                    LookupString(202492), LookupString(202374), LookupString(202408), LookupString(202466),
                    LookupString(1402416), LookupString(1402438), LookupString(1402466)
                };

                // Dictionary.Add throws if two lookups return the same text, so every key must be
                // distinct. Keys are compared case-sensitively with the default comparer, which is
                // why they are expected in upper case.
                var indexes = new Dictionary<string, int>(keys.Length);
                for (int index = 0; index < keys.Length; index++)
                    indexes.Add(keys[index], index);
                // The field is set only after the map is completely filled. If Add throws, the
                // cache stays null and the next call tries again.
                propertyIndexes = indexes;
            }

            return propertyIndexes;
        }

        /// <summary>
        /// Because the control is cast per case, the caller must pass a control of the type the
        /// row's property belongs to, or an InvalidCastException follows. The column argument is
        /// used only by cases that read the edited cell (3, 4, 9 and 17 to 20). showSelector
        /// matters only for case 6, and useEditedCell only for case 3.
        /// </summary>
        private void ApplyCellProperty(Control control, int row, int column, bool showSelector, bool useEditedCell)
        {
            // Rows flagged by ShouldSkipRow return before any lookup or cast.
            if (ShouldSkipRow(row))
                return;

            // The name is upper-cased so that it matches the upper-case keys of the map.
            string propertyName = TextConverter.ToUpperText(StateHolder72.ReadRowKey(InstanceHolder59.GetRows(this, InstanceHolder59.Slot02), row, StateHolder72.Item), TextConverter.NameSlot);
            int propertyIndex;
            // A null name or one missing from the map returns quietly, leaving the control
            // unchanged.
            if (propertyName == null || !GetPropertyIndexes().TryGetValue(propertyName, out propertyIndex))
                return;

            // The cell collection is fetched once and shared by every case.
            var cells = GridAccess.GetGridCells(this, GridAccess.CellsSlot);
            // This is the row's cell in the column named by string 11838, and it is the source for
            // most cases. Cases that need the cell being edited read row and column instead.
            var valueCell = PropertyHolder.ReadCell(cells, row, LookupString(11838), PropertyHolder.ItemProperty);

            switch (propertyIndex)
            {
                case 0:
                    ((DataControl)control).IntValue = LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15);
                    break;
                case 1:
                    ((nUnderControl)control).AutoSetMargins = EpsilonStateHolder.ToFlag(LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15), EpsilonStateHolder.Instance01);
                    break;
                case 2:
                    // Choice rows are applied by a separate member; the control argument is not
                    // passed on.
                    ApplyChoiceRow(row);
                    break;
                case 3:
                    // With useEditedCell set, the font comes from the cell at row and column;
                    // otherwise it comes from the stored value cell.
                    if (useEditedCell)
                        ColorPalette3.ApplyFont(control, FontCell.SetCellValue(SupplierOptions.ReadCellAt(cells, row, column, SupplierOptions.Item)), ColorPalette3.FontSlot);
                    else
                        ColorPalette3.ApplyFont(control, StateHolder38.ReadFont(valueCell, StateHolder38.Value04), ColorPalette3.FontSlot);
                    break;
                case 4:
                    ((GridBox)control).HeaderFont = FontCell.SetCellValue(SupplierOptions.ReadCellAt(cells, row, column, SupplierOptions.Item));
                    break;
                case 5:
                    // The user is asked for an image again. The display text is written first and
                    // the stored image second, in both branches.
                    Image image = ((EnterImageData)control).ReBrowseImage();
                    if (image != null)
                    {
                        // A chosen image stores the translated term of string 150364, the same id
                        // as key 5, along with the image itself.
                        CellWriter.SetCellValue2(valueCell, Translator.Term(LookupString(150364)), CellWriter.Value);
                        CellWriter.SetCellValue2(valueCell, image, CellWriter.AutoSave);
                    }
                    else
                    {
                        // With no image chosen, the display text becomes a different term and the
                        // stored image is cleared to null.
                        CellWriter.SetCellValue2(valueCell, Translator.Term(LookupString(4992)), CellWriter.Value);
                        CellWriter.SetCellValue2(valueCell, null, CellWriter.AutoSave);
                    }
                    break;
                case 6:
                    // When showSelector is set, the field source picker opens and the control is
                    // not touched at all.
                    if (showSelector)
                    {
                        SelectFieldSource(row);
                        break;
                    }

                    // The control's runtime type name is upper-cased and compared against two
                    // looked-up names. If the name is null or neither name matches, the control is
                    // treated as a DataControl.
                    string controlType = TextConverter.ToUpperText(SlotHolder35.GetTypeOf(control, SlotHolder35.GetTypeCall), TextConverter.Slot04);
                    if (controlType != null && StringMatcher.MatchesText(controlType, LookupString(196752), StringMatcher.EqualsOperation))
                    {
                        ((DataCheckControl)control).FieldSource = ToText(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    }
                    else if (controlType != null && StringMatcher.MatchesText(controlType, LookupString(196788), StringMatcher.EqualsOperation))
                    {
                        ((ImageControl)control).FieldSource = ToText(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    }
                    else
                    {
                        ((DataControl)control).FieldSource = ToText(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    }
                    break;
                case 7:
                    ApplyBarcodeRow(row);
                    break;
                case 8:
                    ApplyLinkedRow(row);
                    break;
                case 9:
                    // The border value is read from the edited cell, converted with CInt, and then
                    // cast to BorderLines. The first matching type test below decides which
                    // property receives it, and LabelControl is the fallback.
                    var borders = (BorderLines)Functions.CInt(SlotHolderA.ReadCurrent(SupplierOptions.ReadCellAt(cells, row, column, SupplierOptions.Item), SlotHolderA.Slot10));
                    if (control is ImageBox)
                        ((ImageBox)control).Borders = borders;
                    else if (control is ImageData)
                        ((ImageData)control).Borders = borders;
                    else if (control is ImageControl)
                        ((ImageControl)control).Borders = borders;
                    else
                        ((LabelControl)control).Borders = borders;
                    break;
                case 10:
                    ((nUnderControl)control).ReportLang = LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15);
                    break;
                case 11:
                    ((nUnderControl)control).Security = (byte)Functions.CInt((object)LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15));
                    break;
                case 12:
                    ((GridBox)control).ImageHight = Functions.CInt(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    break;
                case 13:
                    ((DataControl)control).ShowPunctuation = (byte)EnCoding.Val((object)LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15));
                    break;
                case 14:
                    // The text is applied to the control through CommandHolder, not assigned
                    // directly.
                    CommandHolder.ApplyText(control, ToText(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value)), CommandHolder.Text);
                    break;
                case 15:
                    // Both colour cases convert the current value with GetColorFromValue and
                    // differ only in the target slot passed to ApplyColor.
                    SlotHolderAC.ApplyColor(control, GetColorFromValue(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value)), SlotHolderAC.Slot01);
                    break;
                case 16:
                    SlotHolderAC.ApplyColor(control, GetColorFromValue(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value)), SlotHolderAC.ForeColor);
                    break;
                case 17:
                    var firstStyleCell = SupplierOptions.ReadCellAt(cells, row, column, SupplierOptions.Item);
                    // Cases 17 to 20 share one pattern. First the edited cell's value is rewritten
                    // as the integer form of its Val result. Then the value cell is converted by
                    // ToStyleValue and applied to Height, Left, Top or Width respectively.
                    CellWriter.SetCellValue2(firstStyleCell, (int)EnCoding.Val(SlotHolderA.ReadCurrent(firstStyleCell, SlotHolderA.Value)), CellWriter.Value);
                    GammaFourStateHolder.ApplyStyle(control, CommentThread.ToStyleValue(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value), CommentThread.Primary), GammaFourStateHolder.Height);
                    break;
                case 18:
                    var secondStyleCell = SupplierOptions.ReadCellAt(cells, row, column, SupplierOptions.Item);
                    CellWriter.SetCellValue2(secondStyleCell, (int)EnCoding.Val(SlotHolderA.ReadCurrent(secondStyleCell, SlotHolderA.Value)), CellWriter.Value);
                    GammaFourStateHolder.ApplyStyle(control, CommentThread.ToStyleValue(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value), CommentThread.Primary), GammaFourStateHolder.Left);
                    break;
                case 19:
                    var thirdStyleCell = SupplierOptions.ReadCellAt(cells, row, column, SupplierOptions.Item);
                    CellWriter.SetCellValue2(thirdStyleCell, (int)EnCoding.Val(SlotHolderA.ReadCurrent(thirdStyleCell, SlotHolderA.Value)), CellWriter.Value);
                    GammaFourStateHolder.ApplyStyle(control, CommentThread.ToStyleValue(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value), CommentThread.Primary), GammaFourStateHolder.Top);
                    break;
                case 20:
                    var fourthStyleCell = SupplierOptions.ReadCellAt(cells, row, column, SupplierOptions.Item);
                    CellWriter.SetCellValue2(fourthStyleCell, (int)EnCoding.Val(SlotHolderA.ReadCurrent(fourthStyleCell, SlotHolderA.Value)), CellWriter.Value);
                    GammaFourStateHolder.ApplyStyle(control, CommentThread.ToStyleValue(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value), CommentThread.Primary), GammaFourStateHolder.Width);
                    break;
                case 21:
                    // The converted alignment is written into the value cell first. The label
                    // branch then reads the cell's value again, after that write.
                    InstanceHolder80.WriteAlignment(valueCell, CnttiGToAlignmen((ContentAlignment)SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value)), InstanceHolder80.ContentAlignment);
                    // Only LabelControl receives the text alignment; other controls keep only the
                    // written cell value.
                    if (control is LabelControl)
                        TemplateHolder.SetTextAlign((LabelControl)control, (ContentAlignment)SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value), TemplateHolder.Delta);
                    break;
                case 22:
                    // An exact type comparison is used, so a subclass of InfoControl takes the
                    // DataControl branch.
                    if (SlotHolder35.GetTypeOf(control, SlotHolder35.GetTypeCall) == typeof(InfoControl))
                    {
                        ((InfoControl)control).Format = ToText(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                        // The grid is refreshed only after an InfoControl format change, not after
                        // a DataControl one.
                        RefreshProperties();
                    }
                    else
                        ((DataControl)control).Format = ToText(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    break;
                case 23:
                    ((nUnderControl)control).AutoHight = EpsilonStateHolder.ToFlag(LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15), EpsilonStateHolder.Instance01);
                    break;
                case 24:
                    ((DataControl)control).BarcodeType = LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15);
                    break;
                case 25:
                    ((InfoControl)control).InfoType = LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15);
                    // Changing InfoType is followed by a grid refresh, just as the InfoControl
                    // format change in case 22 is.
                    RefreshProperties();
                    break;
                case 26:
                    ((GridBox)control).HideHeader = EpsilonStateHolder.ToFlag(LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15), EpsilonStateHolder.Instance01);
                    break;
                case 27:
                    ((GridBox)control).AutoHeight = EpsilonStateHolder.ToFlag(LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15), EpsilonStateHolder.Instance01);
                    break;
                case 28:
                    ((GridBox)control).ImageHorizontal = EpsilonStateHolder.ToFlag(LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15), EpsilonStateHolder.Instance01);
                    break;
                case 29:
                    ((GridBox)control).HeaderBackColor = GetColorFromValue(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    break;
                case 30:
                    ((GridBox)control).HeaderFontColor = GetColorFromValue(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    break;
                case 31:
                    ((GridBox)control).LineColor = GetColorFromValue(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    break;
                case 32:
                    ((nUnderControl)control).Margins.Top = (int)EnCoding.Val(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    break;
                case 33:
                    ((nUnderControl)control).Margins.Bottom = (int)EnCoding.Val(SlotHolderA.ReadCurrent(valueCell, SlotHolderA.Value));
                    break;
                case 34:
                    ((nUnderControl)control).PrintOnlyUnPrinted = EpsilonStateHolder.ToFlag(LambdaTwoStateHolder.ReadText(valueCell, LambdaTwoStateHolder.Instance15), EpsilonStateHolder.Instance01);
                    break;
            }
        }
    }
}
