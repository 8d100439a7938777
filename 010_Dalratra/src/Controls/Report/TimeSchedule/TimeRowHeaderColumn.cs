/*
 * Builds the schedule's 24 hour labels, each two row heights tall, stacked down from the column's
 * top. SetBounds moves the column and re-stacks the cells. PainMe fills the column with the
 * schedule's style colour and then draws the cells that fall inside the clip area.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.TimeSchedule
{
  public class TimeRowHeaderColumn
  {
    private int Tp;
    private TimeSchedule _MyTimeS;
    private int iWidth;
    private int Ht;
    public Font Font;
    public Rectangle Bounds;
    public List<TimeRowHeaderCell> Cells;

    /// <summary>
    /// Cell height comes from Ht, which is taken at construction, so a later RowHeight change does
    /// not resize the cells. For example, with Ht 18, cell 3 sits at MyTop+108 and is 36 tall.
    /// </summary>
    public void SetBounds(int Lft, int MyTop, int ArTop, int Tall, int RwHt)
    {
      this.Tp = ArTop;
      this.Bounds = new Rectangle(Lft, MyTop, this.iWidth, Tall);
      for (int index = 0; index < this.Cells.Count; ++index)
        this.Cells[index].Bounds = new Rectangle(this.Bounds.X, index * (2 * this.Ht) + this.Bounds.Y, this.iWidth, 2 * this.Ht);
    }

    public int Width
    {
      get => this.iWidth;
      set => this.iWidth = value;
    }

    public void PainMe(PaintEventArgs g)
    {
      g.Graphics.FillRectangle(new SolidBrush(this._MyTimeS.StyleColor), this.Bounds);
      foreach (TimeRowHeaderCell cell in this.Cells)
      {
        // A cell is drawn only when its top is inside the clip area and its top plus Tp does not
        // pass the clip bottom.
        if (cell.Bounds.Y >= g.ClipRectangle.Top && cell.Bounds.Y + this.Tp <= g.ClipRectangle.Bottom)
          cell.PainMe(g.Graphics);
      }
    }

    public TimeRowHeaderColumn(TimeSchedule Tv)
    {
      this.Tp = 0;
      this.iWidth = 60;
      this.Ht = 22;
      this.Ht = Tv.RowHeight;
      this._MyTimeS = Tv;
      this.Font = new Font(this._MyTimeS.Font.FontFamily, 11f);
      this.Cells = new List<TimeRowHeaderCell>();
      // Hours 0–11 get one resource suffix and hours 12–23 get the other. Bounds is still empty
      // here, so cells start at Y = index×2×Ht until SetBounds runs.
      for (int index = 0; index < 24; ++index)
        this.Cells.Add(new TimeRowHeaderCell(index < 12 ? index.ToString() + StringTable.StringTable.GetString2(803896) : index.ToString() + StringTable.StringTable.GetString2(803886), new Rectangle(this.Bounds.X, index * (2 * this.Ht) + this.Bounds.Y, this.iWidth, 2 * this.Ht), this._MyTimeS, this));
    }
  }
}
