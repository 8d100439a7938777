using System;
using System.Threading;
using System.Windows.Forms;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.ViewData.HjDayView;
using TenTec.Windows.iGridLib;
using Xunit;

// 010's condition grid cell values, the print footer and the day view's drag tool, used as a person uses them.
public class CellValuesFooterAndDayDragTests
{
    [Fact]
    public void DropDownRowCellGivesItsValue()
    {
        // A drop-down row carries no CellValueInformation in its Tag; its cell value comes back as it is.
        using (var Grid = new iGrid())
        {
            Grid.Cols.Add();
            var Row = Grid.Rows.Add();
            Row.Cells[0].Value = "ACTIVE";
            var Get = typeof(DayView).Assembly.GetType("GridCellEditing.CellEditorHelper").GetMethod("GetCellValue");
            Assert.Equal("ACTIVE", Get.Invoke(null, new object[] { Row.Cells[0] }));
        }
    }

    [Fact]
    public void FooterWithUnknownPlaceholderIsPrinted()
    {
        // The stand-in string table gives each marker its id's digits: "208586" opens a placeholder, "485798" closes it.
        var Printer = new ObdavoDocumentPrinter();
        Printer.PageFooter = "Shop 208586branch485798 copy";
        string Footer = null;
        var Job = new Thread(() => Footer = GridPrintTools.GetFooterForPrint(Printer)) { IsBackground = true };
        Job.Start();
        Assert.True(Job.Join(5000), "the footer never came back");
        Assert.Equal("Shop 208586branch485798 copy", Footer);
    }

    // Y of the half hour of 8:00 + Slot * 30 minutes in a new view (header 20, rows of 18, opened at 8:00).
    static MouseEventArgs At(int Slot)
    {
        return new MouseEventArgs(MouseButtons.Left, 1, 60, 25 + Slot * 18, 0);
    }

    [Fact]
    public void DragKeepsBothEndSlots()
    {
        using (var View = new DayView { Size = new System.Drawing.Size(400, 600) })
        {
            var Tool = new DrawTool { DayView = View };
            DateTime Day = View.StartDate;
            Tool.MouseDown(At(2));   // 9:00
            Tool.MouseMove(At(0));   // up to 8:00
            Assert.Equal(Day.AddHours(8), View.SelectionStart);
            Assert.Equal(Day.AddHours(9.5), View.SelectionEnd);

            Tool.MouseMove(At(4));   // back down to 10:00
            Assert.Equal(Day.AddHours(9), View.SelectionStart);
            Assert.Equal(Day.AddHours(10.5), View.SelectionEnd);
            Tool.Reset();
        }
    }
}
