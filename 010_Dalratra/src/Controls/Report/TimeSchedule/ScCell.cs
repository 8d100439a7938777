using System.Windows.Forms;

namespace Dalratra.Controls.Report.TimeSchedule
{
  /// <summary>
  /// Ties one schedule cell to its day column, its time row and the schedule that owns them.
  /// </summary>
  // Not in the tree; nothing raises or handles CellClick, so it takes the plain event arguments.
  public delegate void ScCellEventHandler(object sender, System.EventArgs e);

  public class ScCell
  {
    public DayColumn MyDayColumn;
    public TimeRow MyTimeRow;
    public TimeSchedule MyTimeSchedule;

    public event ScCellEventHandler CellClick;

    public event PaintEventHandler Paint;

    public ScCell(DayColumn MyDay, TimeRow MyRow, TimeSchedule MySchedule)
    {
      this.MyDayColumn = MyDay;
      this.MyTimeRow = MyRow;
      this.MyTimeSchedule = MySchedule;
      this.Paint += new PaintEventHandler(this.ScCell_Paint);
    }

    private void ScCell_Paint(object c, PaintEventArgs e)
    {
    }
  }
}
