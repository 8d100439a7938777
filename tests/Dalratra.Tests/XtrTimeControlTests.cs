using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;
using Xunit;

// 010's time box (XtrTimeControl), its segments moved through with the arrow keys as the user does.
public class XtrTimeControlTests
{
    class TimeBox : XtrTimeControl
    {
        public void Press(Keys Key) { OnKeyUp(new KeyEventArgs(Key)); }
    }

    [Fact]
    public void RightFromTheMinutesOfA24HourBoxReachesTheLastSegment()
    {
        bool Loaded = ProgramProperties.ProgramLoaded;
        ProgramProperties.ProgramLoaded = true;
        try
        {
            using (var Box = new TimeBox { View24 = true })
            {
                Box.Value = new DateTime(2024, 5, 1, 12, 30, 0);
                Box.Press(Keys.Right);
                Box.Press(Keys.Right);
                Box.Press(Keys.Up);
                Assert.Equal("00:30", Box.Text);
            }
        }
        finally
        {
            ProgramProperties.ProgramLoaded = Loaded;
        }
    }
}
