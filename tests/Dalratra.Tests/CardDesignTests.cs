using System.Windows.Forms;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Controls.Report.DesignCard.GridProperties;
using Xunit;

// 010's card designer: the equation box a user types a formula into, and a data field's caption.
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
}
