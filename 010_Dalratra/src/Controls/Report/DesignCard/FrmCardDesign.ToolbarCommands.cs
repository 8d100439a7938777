/*
 * Toolbar and dialog handlers for the card design form. The handlers act on the shared
 * `cardCanvas`, the `paperSetup` and `printerName` fields and the `cardScript` text. The settings
 * helpers build update statements as strings, quote-escape their text through `EscapeSql`, and
 * hand them to `Functions.ExcuteThis`. The remaining handlers add, align or resize items on the
 * canvas, resize the canvas after paper setup, show or hide the snap splitters, edit the card
 * script, and offer to save on close.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Dalratra.Classes;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.Forms;
using Dalratra.Forms.Tools.RelatedForms;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using System.Drawing.Printing;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class FrmCardDesign : XtrForm
    {
        private void LogCardEvent(int c, string e, string f)
        {
            // Runs an update that sets Enabled=false for the given report, name and settings id.
            // The report id is embedded unquoted inside an IN list.
            Functions.ExcuteThis("Set Enabled=false Where ReportId in (" + c + ") and Name='" + EscapeSql(e) + "' and SettingsId='" + f.Replace("'", "''") + "'");
        }
        private void LogCardEventWithValue(int c, string e, string f, string g)
        {
            Functions.ExcuteThis("Set Enabled=true Where ReportId in (" + c + ") and Name='" + EscapeSql(e) + "' and SettingsId='" + EscapeSql(f) + "' and Value='" + g.Replace("'", "''") + "'");
        }
        private void LogCardEventWithNumber(int c, string e, string f, double g)
        {
            // InvariantCulture keeps the number's decimal separator a dot on every locale, so 2.5
            // is written as "2.5" and never as "2,5".
            Functions.ExcuteThis("Set Active=true Where ReportId in (" + c + ") and Name='" + EscapeSql(e) + "' and Field='" + EscapeSql(f) + "' and Value=" + g.ToString(System.Globalization.CultureInfo.InvariantCulture) + " and Enabled=true");
        }
        private void SavePrinterSettings(string c, System.Windows.Forms.Control e, int f)
        {
            // `g` is the snap side: 0 when left snapping is on and the control's canvas-relative
            // left lies left of the left splitter, 2 when right snapping is on and it lies past
            // the right splitter, otherwise 1. The left test is checked first.
            byte g = 1;
            if (leftSnapCheckBox.Checked && e.Left + cardCanvas.Left < leftSplitter.Left) g = 0; else
            if (rightSnapCheckBox.Checked && e.Left + cardCanvas.Left > rightSplitter.Left) g = 2;
            Functions.ExcuteThis("Set Enabled=true Where PrinterType='" + EscapeSql(printerName) + "' and SettingsId='" + EscapeSql(c) + "' and Value=" + f + " and Type=" + g.ToString() + " and Enabled=true");
            // Looks up the printer's Id by the current printer name and passes it to
            // `WriteControlProperties` with the same control and value used above.
            WriteControlProperties((int)Functions.GetNumber("Select Top 1 Id From Printers Where Name='" + EscapeSql(printerName) + "'", DataAccessingType.Printer), e, f);
            DatabaseProperties.SetPrinterNameForType(printerName, paperSetup.Printer);
        }
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so text stays inside its SQL string literal, e.g. it's
            // becomes it''s. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
        private void ShowPaperSetupDialog(object c, System.EventArgs e)
        {
            System.Nullable<XtrPaperSetup> f;
            try
            {
                f = new FrmPaperSetup().ShowDialog(paperSetup);
                // A null result leaves the paper setup and canvas untouched.
                if (f.HasValue)
                {
                    paperSetup = f.Value;
                    cardCanvas.Margins = paperSetup.Margins;
                    // The canvas is scaled from the paper size by the width and height
                    // percentages. The product is truncated to an int, then divided by 100 in
                    // integer division, e.g. a width of 850 at 50 gives 425.
                    cardCanvas.Size = new Size((int)(paperSetup.PaperSize.Width * WidthPercentage) / 100, (int)(paperSetup.PaperSize.Height * HeightPercentage) / 100);
                }
            }
            catch (Exception ex)
            {
                DatabaseVoids.ShowError(ex, "AsAXcHDHuNKgakQze5Q");
            }
        }
        private void ShowPrintDialog(object c, System.EventArgs e)
        {
            PrintDialog f = new PrintDialog();
            f.Document = printDocument;
            // The top margin is zeroed before the dialog opens. The dialog's result is not
            // checked.
            f.PrinterSettings.DefaultPageSettings.Margins.Top = 0;
            f.ShowDialog();
        }
        private void AlignTop(object c, System.EventArgs e)
        {
            cardCanvas.AlignSelectedControls(AlignType.Top);
        }
        private void AlignBottom(object c, System.EventArgs e)
        {
            cardCanvas.AlignSelectedControls(AlignType.Bottom);
        }
        private void AlignLeft(object c, System.EventArgs e)
        {
            cardCanvas.AlignSelectedControls(AlignType.Left);
        }
        private void AlignRight(object c, System.EventArgs e)
        {
            cardCanvas.AlignSelectedControls(AlignType.Right);
        }
        private void AddLabelItem(object c, System.EventArgs e)
        {
            cardCanvas.AddLabel(Translator.Term("017Rotq4http6III6Qo0"), Color.Black, Color.Transparent, GetCenterX(), 50, 150, 25);
        }
        private int GetCenterX()
        {
            // The horizontal start that centers a 150-wide item, e.g. a canvas 400 wide gives 200
            // - 75 = 125. All four add handlers use it with a top of 50.
            return cardCanvas.Width / 2 - 75;
        }
        private void AddRectangleItem(object c, System.EventArgs e)
        {
            cardCanvas.AddRectangle(Color.Black, Color.Transparent, GetCenterX(), 50, 150, 25);
        }
        private void AddImageItem(object c, System.EventArgs e)
        {
            cardCanvas.AddImage(null, GetCenterX(), 50, 150, 150);
        }
        private void AddInfoItem(object c, System.EventArgs e)
        {
            cardCanvas.AddInfo(6, Color.Black, Color.Transparent, GetCenterX(), 50, 150, 25);
        }
        private void ToggleLeftSplitter(object c, System.EventArgs e)
        {
            leftSplitter.Visible = leftSnapCheckBox.Checked;
            // With automatic margins on, hiding the left splitter resets the top padding to 0 and
            // sets the right padding equal to the left padding.
            if (cardCanvas.AutoSetMargins && !leftSplitter.Visible)
            {
                cardCanvas.Padding = new Padding(cardCanvas.Padding.Left, 0, cardCanvas.Padding.Left, cardCanvas.Padding.Bottom);
            }
            UpdateSplitterLayout();
        }
        private void ToggleRightSplitter(object c, System.EventArgs e)
        {
            rightSplitter.Visible = rightSnapCheckBox.Checked;
            // With automatic margins on, hiding the right splitter resets the bottom padding to 0
            // and sets the right padding equal to the left padding.
            if (cardCanvas.AutoSetMargins && !rightSplitter.Visible)
            {
                cardCanvas.Padding = new Padding(cardCanvas.Padding.Left, cardCanvas.Padding.Top, cardCanvas.Padding.Left, 0);
            }
            UpdateSplitterLayout();
        }
        private void UpdateSplitterLayout()
        {
            this.rightSplitter.Top = this.leftSplitter.Top = 0;
            // A 20-pixel cut width is used only while Panel2's vertical scrollbar is visible.
            // Otherwise the cut width is 0.
            this.rightSplitter.CutWidth = this.leftSplitter.CutWidth = this.splitContainer.Panel2.VerticalScroll.Visible ? 20 : 0;
        }
        private void MatchSelectedWidths(object c, System.EventArgs e)
        {
            int size = 0;
            // Gives every selected control the tallest selected height, e.g. heights 30, 20 and 40
            // all become 40. An empty selection changes nothing.
            foreach (Control control in this.cardCanvas.SelectedControls) if (size < control.Height) size = control.Height;
            foreach (Control selected in this.cardCanvas.SelectedControls) selected.Height = size;
            // Called after the resize so the canvas can react to the new sizes before the
            // selection boxes are redrawn around them.
            this.cardCanvas.CheckNeedToEdit();
            this.cardCanvas.DrawSelectedBoxes();
        }
        private void AlignSelectedLeftEdges(object c, System.EventArgs e)
        {
            int size = 0;
            var first = true;
            foreach (Control control in this.cardCanvas.SelectedControls)
            {
                // The `first` flag seeds the minimum from the first control, so the initial 0 is
                // never taken as the smallest. Heights 30, 20 and 40 all become 20.
                if (size > control.Height || first)
                {
                    first = false;
                    size = control.Height;
                }
            }
            foreach (Control selected in this.cardCanvas.SelectedControls) selected.Height = size;
            this.cardCanvas.CheckNeedToEdit();
            this.cardCanvas.DrawSelectedBoxes();
        }
        private void MatchSelectedHeights(object c, System.EventArgs e)
        {
            int size = 0;
            // Gives every selected control the widest selected width, e.g. widths 80, 150 and 120
            // all become 150.
            foreach (Control control in this.cardCanvas.SelectedControls) if (size < control.Width) size = control.Width;
            foreach (Control selected in this.cardCanvas.SelectedControls) selected.Width = size;
            this.cardCanvas.CheckNeedToEdit();
            this.cardCanvas.DrawSelectedBoxes();
        }
        private void AlignSelectedTopEdges(object c, System.EventArgs e)
        {
            int size = 0;
            var first = true;
            foreach (Control control in this.cardCanvas.SelectedControls)
            {
                // Finds the smallest selected width, seeded from the first control, and applies it
                // to all selected controls. Widths 80, 150 and 120 all become 80.
                if (size > control.Width || first)
                {
                    first = false;
                    size = control.Width;
                }
            }
            foreach (Control selected in this.cardCanvas.SelectedControls) selected.Width = size;
            this.cardCanvas.CheckNeedToEdit();
            this.cardCanvas.DrawSelectedBoxes();
        }
        private void EditScript(object c, System.EventArgs e)
        {
            StringAndBool result;

            result = new FrmJavascriptEditor().ShowMe(cardScript, ProgramLanguage.Term("4WXfAXZ2MylvGA37R9ThL22"));
            // The script is replaced only when the editor reports true. Otherwise the previous
            // `cardScript` is kept.
            if (result.BoolValue)
            {
                cardScript = result.StringValue;
            }
        }
        private void HandleNoOp(object c, System.EventArgs e)
        {
        }
        private void ConfirmSaveOnClose(object c, System.Windows.Forms.FormClosingEventArgs e)
        {
            // `SaveData` runs only on a yes answer. The closing event is never cancelled, so the
            // form closes whichever button is chosen.
            if (Functions.BooleanMessegeYesNo("Hvuim12vC7QQLdJnTZKwCc2z4OhjGVVRAytumRXz56Yzfs"))
            {
                SaveData();
            }
        }
    }
}
