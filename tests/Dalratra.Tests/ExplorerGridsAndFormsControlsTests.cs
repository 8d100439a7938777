using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Forms.FormRelatedControls;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.TransparentCrx;
using Dalratra.Controls.Winform;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Xunit;

// 010's explorer, grid and form controls, used as a user or a form uses them.
public class ExplorerGridsAndFormsControlsTests
{
    static object Call(object On, string Method, params object[] Args)
    {
        try
        {
            return On.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(On, Args);
        }
        catch (TargetInvocationException ex)
        {
            throw ex.InnerException;
        }
    }

    [Fact]
    public void CallerIdLinesAreReportedWhetherTheyComeTogetherOrBeforeAnyDate()
    {
        PhoneInfoEventArg Call1 = null;
        using (var Phone = new PhoneControl("ttyNoModem"))
        {
            Phone.CallRecived += e => Call1 = e;
            Call(Phone, "OnLineReceived", "DATE=0915\r\n+COLP=0321\r\n+CLIP=0123456\r\n");
            Assert.NotNull(Call1);
            Assert.Equal("0123456", Call1.PhoneNumber);
            Assert.Equal(new DateTime(DateTime.Today.Year, 3, 21, 9, 15, 0), Call1.CallTime);
        }
        PhoneInfoEventArg Call2 = null;
        using (var Phone = new PhoneControl("ttyNoModem"))
        {
            Phone.CallRecived += e => Call2 = e;
            Call(Phone, "OnLineReceived", "+CLIP=0123456");
            Assert.Equal("0123456", Call2.PhoneNumber);
        }
    }

    [Fact]
    public void ZoomingOutAtTheSmallestFontKeepsTheGrid()
    {
        using (var Grid = new EGrid())
        {
            Grid.Font = new Font(Grid.Font.Name, 1f);
            Call(Grid, "cIDeToolStripMenuItem_Click", Grid, EventArgs.Empty);
            Assert.Equal(1f, Grid.Font.Size);
        }
    }

    [Fact]
    public void RowsAreDeletedAndAddedWithoutHandlersOrNumberColumn()
    {
        using (var Grid = new EGridAutoNumber { ShowNumberCol = false })
        {
            Grid.NewRowAdded += (s, e) => { };
            Grid.Cols.Add("Name", "Name", 100);
            Grid.Cols.Add("Count", "Count", 50);
            Grid.Rows.Add();
            Grid.Rows.Add();
            Grid.Cells[0, 0].Value = "Bread";
            Grid.Cells[1, 0].Value = "Milk";
            Call(Grid, "DeleteRow", 0);
            Assert.Equal(1, Grid.Rows.Count);
            Assert.Equal("Milk", Grid.Cells[0, 0].Value);
            Grid.AddRowIfNeeded();
            Assert.Equal(2, Grid.Rows.Count);
            Assert.Equal("Milk", Grid.Cells[0, 0].Value);
            Assert.Null(Grid.Cells[1, 0].Value);
        }
    }

    [Fact]
    public void StylesLoadOnControlsWithoutATag()
    {
        DataTable Styles = new DataTable();
        Styles.Columns.Add("ControlName");
        Styles.Columns.Add("Color");
        Styles.Rows.Add("Other", "0");
        using (var Form = new XtrForm())
        using (var Box = new Panel { Name = "Box" })
        {
            Box.Controls.Add(new Label { Name = "Caption" });
            Form.LoadCustomize(new DataView(Styles), Box, "FrmTest", false);
        }
    }

    [Fact]
    public void AMenuButtonLeavesLaterChoicesWorking()
    {
        using (var Menu = new ObdavoDropDownButton())
        {
            ObdavoToggleButton A = Menu.AddChoice("A", "A");
            ObdavoToggleButton B = Menu.AddChoice("B", "B");
            ObdavoButton Plain = Menu.AddButton("P", "P");
            A.Checked = true;
            Plain.PerformClick();
            B.Checked = true;
            Assert.False(A.Checked);
            Assert.Equal("B", Menu.Value);
        }
    }

    [Fact]
    public void AnItemsPictureIsFoundByItsKey()
    {
        using (var View = new ImagesListView())
        using (var Pic = new Bitmap(4, 4))
        {
            ImagesListItem Added = View.AddItem("Plan1", "Plan 1", Pic);
            Assert.NotNull(View.GetImage(Added.Node));
            Assert.Same(Added.Node, View["plan1"].Node);
            Assert.NotNull(View["plan1"].Picture);
        }
    }

    [Fact]
    public void MovingAnEntryKeepsItSelectedAndUnchecked()
    {
        using (var Host = new Form())
        using (var Box = new UpDownCheckboxes())
        {
            Host.Controls.Add(Box);
            Assert.NotEqual(IntPtr.Zero, Box.MyView.Handle);
            Box.MyView.CheckBoxes = true;
            Box.MyView.Items.Add("First");
            Box.MyView.Items.Add("Second");
            Box.MyView.Items.Add("Third");
            Box.MyView.Items[2].Selected = true;
            Call(Box, "Up_Click", Box, EventArgs.Empty);
            Call(Box, "Up_Click", Box, EventArgs.Empty);
            Assert.Equal("Third", Box.MyView.Items[0].Text);
            Assert.False(Box.MyView.Items[0].Checked);
            Assert.True(Box.MyView.Items[0].Selected);
        }
    }

    [Fact]
    public void ScrollAreaFollowsControlsAddedLater()
    {
        using (var Panel = new YXScrollablePanel { Size = new Size(100, 100) })
        {
            Panel.Controls.Add(new Label { Location = new Point(0, 0), Size = new Size(300, 200) });
            Assert.Equal(new Size(300, 200), Panel.Content.Size);
        }
    }

    [Fact]
    public void ANeededBoxEmptiedBeforeTheSecondSavePassStopsTheSave()
    {
        using (var Form = new DataForm())
        {
            var Box = new XtrDataText { SaveInField = "Name", IsNeeded = true, Text = "Ann" };
            Form.Controls.Add(Box);
            // The form asks for its checks again, and its handler empties the needed box.
            Form.DataWillBeInserted += (s, e) => { Box.Text = ""; e.Value = true; };
            Assert.False(DataEntryMethods.DataRecordInsert(Form, false));
        }
    }
}
