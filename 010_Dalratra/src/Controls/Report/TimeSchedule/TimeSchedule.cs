/*
 * A control that hosts a vertical scroll bar and paints only the hour row header column. Any
 * change to RowHeight, size or RightToLeft runs vRecal, which places the header column below the
 * header band, at the right edge when RightToLeft is Yes and at the left edge otherwise. RePaint
 * then draws straight onto a new Graphics instead of invalidating.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.TimeSchedule
{
  public class TimeSchedule : Control
  {
    private Color _StyleColor;
    private int _RowHeight;
    private int _HeaderHieght;
    private int ScHeit;
    private int ScWdth;
    public VScrollBar VScrollBar;
    public TimeRowHeaderColumn RowHeaderColumn;

    public int RowHeight
    {
      get => this._RowHeight;
      set
      {
        // Only recomputes the layout; it does not repaint.
        this._RowHeight = value;
        this.vRecal();
      }
    }

    public int HeaderHieght
    {
      get => this._HeaderHieght;
      set
      {
        this._HeaderHieght = value;
        this.RePaint();
      }
    }

    public Color StyleColor
    {
      get
      {
        // Stays Color.Empty until the program has loaded. The first read after loading copies the
        // program's style colour and form fore colour.
        if (ProgramProperties.ProgramLoaded && this._StyleColor == Color.Empty)
        {
          this._StyleColor = ProgramProperties.StyleFormColor;
          this.ForeColor = ProgramProperties.FormForeColor;
        }
        return this._StyleColor;
      }
    }

    public TimeSchedule()
    {
      this._StyleColor = Color.Empty;
      this._RowHeight = 18;
      this._HeaderHieght = 24;
      this.ScHeit = 1080;
      this.ScWdth = 0;
      this.RowHeaderColumn = new TimeRowHeaderColumn(this);
      this.RightToLeftChanged += new EventHandler(this.Item_Resize);
      this.VScrollBar = new VScrollBar();
      this.Controls.Add(this.VScrollBar);
      this.Resize += new EventHandler(this.Item_Resize);
    }

    protected override void OnRightToLeftChanged(EventArgs e)
    {
      // The scroll bar docks on the side opposite the header column.
      this.VScrollBar.Dock = this.RightToLeft == RightToLeft.Yes ? DockStyle.Left : DockStyle.Right;
      this.vRecal();
      this.RePaint();
    }

    private void Item_Resize(object c, EventArgs e)
    {
      this.vRecal();
      this.RePaint();
    }

    protected override void OnPaint(PaintEventArgs e) => this.PainMe(e);

    private void PainMe(PaintEventArgs c) => this.RowHeaderColumn.PainMe(c);

    public void RePaint() => this.PainMe(new PaintEventArgs(this.CreateGraphics(), this.DisplayRectangle));

    /// <summary>
    /// The schedule height is 48 rows plus the header, for example 18×48+24 = 888. With
    /// RightToLeft, a 300-wide control and a 60-wide column give a column X of 240.
    /// </summary>
    private void vRecal()
    {
      this.ScHeit = this._RowHeight * 48 + this._HeaderHieght;
      int num = this.RightToLeft == RightToLeft.Yes ? this.Width - this.RowHeaderColumn.Width : 0;
      this.RowHeaderColumn.SetBounds(num, this._HeaderHieght, this.ScWdth, this.Height - this._HeaderHieght, this._RowHeight);
    }
  }
}
