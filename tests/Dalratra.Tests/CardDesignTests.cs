using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Controls.Report.DesignCard.GridProperties;
using Xunit;

// 010's card designer: the equation box a user types a formula into, a data field's caption, the card's property
// lookup, the print preview's zoom and the canvas's property rows.
public class CardDesignTests
{
    class EquationBox : ObdavoEquationRichText
    {
        public void Press(char Key) { OnKeyPress(new KeyPressEventArgs(Key)); }
    }

    [Fact]
    public void TypingInTheEquationBoxKeepsTheFormulaAndBackspaceOnItsEndWorks()
    {
        using (var Frm = new Form())
        using (var Box = new EquationBox())
        {
            Box.PrepareMeXtr(Frm);
            Box.MyCalc = "12";
            Box.Press('+');
            Box.Press('3');
            Assert.Equal("12+3", Box.MyCalc);

            Box.MyCalc = "12";
            // The last statement is the blank that follows "2", reachable with the arrow keys.
            Box.SelectedItem = 3;
            Box.Press('\b');
            Assert.Equal("12", Box.MyCalc);
        }
    }

    [Fact]
    public void AFieldNameWithoutBraceShowsWhole()
    {
        using (var Field = new DataControl(null))
        {
            Field.FieldSource = "Name";
            Field.BarcodeType = 0;
            Assert.Equal("{Name}", Field.Text);
        }
    }

    [Fact]
    public void APropertyIsReadFromTheRowItsFilterFinds()
    {
        var Dt = new DataTable();
        Dt.Columns.Add("ColKey");
        Dt.Columns.Add("RowNumber", typeof(int));
        Dt.Rows.Add("A", 1);
        Dt.Rows.Add("B", 2);
        object Found = typeof(CardPrenter).GetMethod("FindPropertyValue", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(new CardPrenter(), new object[] { new DataView(Dt), "ColKey = 'B'", "RowNumber" });
        Assert.Equal(2, Found);
    }

    class Preview : ObdavoPrintPreviewControl
    {
        public void DoubleClickIt() { OnDoubleClick(EventArgs.Empty); }
    }

    [Fact]
    public void DoubleClicksOnThePreviewZoomAndFitWhileItStaysShown()
    {
        using (var View = new Preview())
        {
            View.DoubleClickIt();
            Assert.True(View.Visible);
            Assert.Equal(1.0, View.Zoom);
            View.DoubleClickIt();
            Assert.Equal(2.0, View.Zoom);
            View.DoubleClickIt();
            Assert.True(View.Visible);
            Assert.True(View.AutoZoom);
        }
    }

    class GroupBox : nUnderControl { }

    [Fact]
    public void TheCanvasImageSourceRowShowsItsOwnNumber()
    {
        // The row captions go through the translator, which needs a loaded language.
        var OldItems = new List<SpLanguage>(ProgramLanguage.Items);
        ProgramLanguage.Items.Clear();
        ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language/English.xml")));
        try
        {
            using (var Props = new ObdavoGridProperties())
            using (var Canvas = new GroupBox())
            {
                foreach (string Key in new[] { "Property", "Value", "179120", "11838" }) Props.Cols.Add(Key);
                Canvas.Security = 3;
                Props.LoadProperty(Canvas);
                var Choice = (TenTec.Windows.iGridLib.iGDropDownListItem)Props.Rows["ImageSource"].Cells["Value"].Value;
                Assert.Equal(3, Convert.ToInt32(Choice.Value));
            }
        }
        finally
        {
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(OldItems);
        }
    }
}
