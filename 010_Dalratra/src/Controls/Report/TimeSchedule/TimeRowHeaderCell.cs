/*
 * Holds one hour label of the row header column. The label is drawn as text at the top-left corner
 * of Bounds, using the column's font and a brush in the schedule's fore colour.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.Report.TimeSchedule
{
  public class TimeRowHeaderCell
  {
    private TimeSchedule _MyTimeS;
    private TimeRowHeaderColumn _RowHeaderColumn;
    public Rectangle Bounds;
    public string Text;
    private Brush _CharBrush;

    /// <summary>
    /// The brush is created on the first paint and then reused, so later ForeColor changes do not
    /// affect it.
    /// </summary>
    private Brush Brsh
    {
      get
      {
        if (this._CharBrush == null)
          this._CharBrush = new SolidBrush(this._MyTimeS.ForeColor);
        return this._CharBrush;
      }
    }

    public void PainMe(Graphics g) => g.DrawString(this.Text, this._RowHeaderColumn.Font, this.Brsh, this.Bounds.Location);

    public void SetBounds(Rectangle Rc) => this.Bounds = Rc;

    public TimeRowHeaderCell(
      string Txt,
      Rectangle Rc,
      TimeSchedule Tv,
      TimeRowHeaderColumn FCl)
    {
      this.Text = "";
      this.Text = Txt;
      this._RowHeaderColumn = FCl;
      this._MyTimeS = Tv;
      this.SetBounds(Rc);
    }
  }
}
