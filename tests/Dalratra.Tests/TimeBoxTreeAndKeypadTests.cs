using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterData.ViewData.Tree;
using Dalratra.Controls.EnterData.YXDateTime;
using Dalratra.Controls.EnterDataXtra;
using Xunit;

// 010's time box, check tree, number pad and grid formulas, used as the user uses them.
public class TimeBoxTreeAndKeypadTests
{
    class TimeBox : YxTimeControl
    {
        public void Press(Keys Key) { OnKeyDown(new KeyEventArgs(Key)); }
        public char Type(char Key) { var e = new KeyPressEventArgs(Key); OnKeyPress(e); return e.KeyChar; }
    }

    [Fact]
    public void TheTimeBoxStepsByOneAndTakesItsMarker()
    {
        using (var Box = new TimeBox())
        {
            Assert.Equal('A', Box.Type('A'));
            // With the marker erased, Left still moves through the box.
            Box.Text = "02:30:15 ";
            Box.SelectionStart = Box.Text.Length;
            Box.Press(Keys.Left);
            // A morning time stays in the morning when the box reads it back, and 11 AM steps to noon.
            Box.Text = "11:30:00 AM";
            Box.Press(Keys.Return);
            Assert.Equal(11, Box.Value.Value.Hour);
            Box.AddValue(1, 0);
            Assert.Equal(12, Box.Value.Value.Hour);
        }
        using (var Box = new TimeBox { View12Hours = false })
        {
            Box.Value = new DateTime(2024, 5, 1, 14, 30, 15);
            Box.AddValue(1, 2);
            Assert.Equal(new DateTime(2024, 5, 1, 14, 30, 16), Box.Value);
        }
    }

    [Fact]
    public void ACheckedParentStaysCheckedWithItsChildren()
    {
        using (var Tree = new HjAutoTreeView())
        {
            TreeNode Parent = Tree.Nodes.Add("P", "Parent");
            TreeNode First = Parent.Nodes.Add("C1", "First");
            TreeNode Second = Parent.Nodes.Add("C2", "Second");
            Tree.ChechedItems = new List<TreeNode> { Parent, First, Second };
            Assert.True(Parent.Checked);
            Assert.True(First.Checked && Second.Checked);
        }
    }

    [Fact]
    public void ThePadTypesEachDigitOnceAndItsCommandsByValue()
    {
        using (var Pad = new NumberButtons { AutoSentKey = false })
        {
            var Sent = new List<string>();
            Pad.ButtonClicked += (c, e) => Sent.Add(e.Value);
            MethodInfo Click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo Release = typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
            NumberSingleButton Zero = Pad["0"];
            Assert.NotNull(Zero);
            // A press: the release, then the click the control raises for it.
            Release.Invoke(Zero, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
            Click.Invoke(Zero, new object[] { EventArgs.Empty });
            Click.Invoke(Pad["submit"], new object[] { EventArgs.Empty });
            Assert.Equal(new[] { "0", "Back" }, Sent);
        }
    }

    [Fact]
    public void GridFormulasMultiplyBeforeTheyAdd()
    {
        using (var Grid = new EnterDataGrid())
        {
            MethodInfo Evaluate = typeof(EnterDataGrid).GetMethod("EvaluateExpression", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.Equal(14d, Evaluate.Invoke(Grid, new object[] { 0, "2+3*4" }));
            Assert.Equal(4d, Evaluate.Invoke(Grid, new object[] { 0, "10-2*3" }));
        }
    }
}
