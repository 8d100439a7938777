/*
 * Keeps the combo box of card elements, the canvas selection and the property grid in step.
 * UpdateControlCaption adds one combo entry per control, and the two selection handlers push a
 * selection from either side to the other. Both handlers then call RefreshPropertyGrid. The
 * InSelect flag stops the combo handler from selecting on the canvas again while the canvas
 * handler sets the combo index. OnDesignerLoad prepares the grid for the owner form and then the
 * canvas.
 */
using System;
using System.Windows.Forms;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterData;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class FrmCardDesign : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// Builds an entry as the control's name, a separator and a translated kind term. A null
        /// Tag or an unlisted tag adds nothing, and a non-string Tag fails at the cast.
        /// </summary>
        private void UpdateControlCaption(System.Windows.Forms.Control c)
        {
            string s = (string)c.Tag;
            if (s != null)
            {
                string separator = StringTable.StringTable.GetString2(8186);
                switch (s)
                {
                    case "Barcode":
                        comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(6924)));
                        break;
                    case "QR":
                        comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(196982)));
                        break;
                    case "Paragraph":
                        comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(150364)));
                        break;
                    case "TextBox":
                        comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(197004)));
                        break;
                    case "NumberBox":
                        comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(151406)));
                        break;
                    case "DateBox":
                        comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(197018)));
                        break;
                    case "FromFunctionBox":
                        comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(150364)));
                        break;
                    // Only this tag picks its term from the control's DataType, so the control
                    // must be a DataControl; any DataType not listed adds no entry.
                    case "Barcode1":
                        switch (((DataControl)c).DataType)
                        {
                            case (DataType.Text):
                                comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(197032)));
                                break;
                            case (DataType.Number):
                                comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(197054)));
                                break;
                            case (DataType.Date):
                                comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(197082)));
                                break;
                            case (DataType.FromFunction):
                                comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(134742)));
                                break;
                        }
                        break;
                    // QR1 falls through to HotText, so both tags get the same term.
                    case "QR1":
                    case "HotText":
                        comboData.Items.Add(c.Name + separator + Translator.Term(StringTable.StringTable.GetString2(197106)));
                        break;
                }
            }
        }

        /// <summary>
        /// Returns at once when the combo index was set by OnSelectedIndexChanged, which avoids
        /// selecting on the canvas again from inside its own event.
        /// </summary>
        private void OnSelectionChanged(object c, EventArgs e)
        {
            if (InSelect)
                return;
            cardCanvas.SetSelected(comboData.SelectedIndex);
            RefreshPropertyGrid();
        }
        /// <summary>
        /// Combo index 0 stands for the canvas itself, and index i above 0 stands for
        /// cardCanvas.Controls[i - 1]. For example, index 3 loads Controls[2], while -1 (no item)
        /// loads null. A selection of several controls takes precedence over the combo index.
        /// </summary>
        private void RefreshPropertyGrid()
        {
            propertyGrid.ClearSelectedList();
            if (cardCanvas.SelectedControls.Count > 1)
                propertyGrid.LoadProperty(cardCanvas.SelectedControls);
            else if (comboData.SelectedIndex > 0)
                propertyGrid.LoadProperty(cardCanvas.Controls[comboData.SelectedIndex - 1]);
            else if (comboData.SelectedIndex == 0)
                propertyGrid.LoadProperty((Control)cardCanvas);
            else
                propertyGrid.LoadProperty((Control)null);
        }

        private void OnSelectedIndexChanged(object c, EventArgs e)
        {
            InSelect = true;
            // With nothing selected on the canvas, the combo keeps its current index, and the grid
            // is refreshed from that index.
            if (cardCanvas.SelectedControls.Count > 0)
                comboData.SelectedIndex = cardCanvas.SelectedIndex;
            InSelect = false;
            // Runs after InSelect is cleared, so the grid shows both canvas and combo changes.
            RefreshPropertyGrid();
        }
        private void OnRedraw(object c, EventArgs e)
        {
            cardCanvas.ReDraw();
        }

        private void OnDesignerLoad(object c, EventArgs e)
        {
            // In a right-to-left layout, the canvas stays pinned to the top-right corner when the
            // form is resized.
            if (RightToLeft == RightToLeft.Yes)
            {
                cardCanvas.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            }
            // The FinalReport check comes before the general XtrForm cast, so a FinalReport owner
            // gets its own overload.
            if (IsOldForm)
                propertyGrid.PrepareGrid((Dalratra.Controls.Forms.ObdavoRibbonForm)ownerForm);
            else if (ownerForm is FinalReport)
                propertyGrid.PrepareGridXtr((FinalReport)ownerForm);
            else
                propertyGrid.PrepareGridXtr((Dalratra.Controls.Forms.XtrForm)ownerForm);
            // Runs last, after the grid has been prepared for the owner form.
            cardCanvas.PrepareMe();
        }
    }
}
