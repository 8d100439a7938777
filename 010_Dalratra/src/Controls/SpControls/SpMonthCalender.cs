/*
 * A fixed 210×200 calendar that shows 35 consecutive days from StartDate under a row of seven
 * weekday headers. The constructor creates the seven header cells and 35 day cells once and then
 * lays them out. Setting StartDate only rewrites their text and values; it never recreates them.
 * Resizing re-runs the layout and repaints the border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Dalratra.Controls.SpControls
{
	public class SpMonthCalender : Control
	{
		#region Variables

		public Control LastSelectedControl;
		private DateTime _Dt;
		private Pen _Pen;

		List<mHeaederCell> list;
		List<mCell> wl;


		#endregion

		#region Fields and events

		public DateTime StartDate
		{
			get { return _Dt; }
			set
			{
				_Dt = value;
				RedrawX();
			}
		}

		#endregion

		#region Functions

		private Pen BorderPen
		{
			get
			{
				if (_Pen == null)
				{
					_Pen = new Pen(SystemBrushes.ButtonShadow);
					_Pen.Width = 1;
				}
				return _Pen;
			}
		}

		public SpMonthCalender()
		{
			MaximumSize = MinimumSize = new Size(210, 200);
			Resize += _SpMonthCalender_Resize;
			list = new  List<mHeaederCell>();
			wl = new List<mCell>();

			// ArrangeCells indexes wl[0] to wl[34] directly, so the day cells must exist before it
			// runs.
			CreateDays();

			ArrangeCells();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
            base.OnPaint(e);
            
            e.Graphics.Clear(BackColor);
			e.Graphics.DrawRectangle(BorderPen, 0, 0, Width - 1, Height - 1);
		}

		void _SpMonthCalender_Resize(object sender, EventArgs e)
		{
			ArrangeCells();
			Invalidate();
		}

		private void ArrangeCells()
		{
            // This is the width divided by 7, rounded up. At 210×200, each column is 216/7 = 30
            // wide and each of the five rows is (200-20)/5 = 36 high.
            int w = (Width + 6) / 7;
			int h = (Height - 20) / 5;
			for (int i = 0; i < list.Count; i++)
			{
				list[i].Size = new Size(w, 25);
				// Each cell starts at the previous cell's Right - 1, so neighbours share a
				// one-pixel border: x = 1, 30, 59, and so on.
				list[i].Location = new Point(i > 0 ? list[i - 1].Right - 1 : 1, 1);
			}
            for (int f = 0; f < 35; f++)
            {
                wl[f].Size = new Size(w, h);
                
                wl[f].Location = new Point(f % 7 == 0 ? 1 : wl[f - 1].Right - 1, f < 7 ? 25 : wl[f - 7].Bottom - 1);
                var c = wl[f];
				c.TextFormat.Alignment = StringAlignment.Near;
				c.TextFormat.LineAlignment = StringAlignment.Near;
			}
		}

        private void CreateDays()
		{
			var c = new mHeaederCell();
			var c1 = new mHeaederCell();
			var c2 = new mHeaederCell();
			var c3 = new mHeaederCell();
			var c4 = new mHeaederCell();
			var c5 = new mHeaederCell();
			var c6 = new mHeaederCell();
			list.AddRange(new[] { c, c1, c2, c3, c4, c5, c6 });
			Controls.AddRange(new Control[] { c, c1, c2, c3, c4, c5, c6 });
			for (int f = 0; f < 35; f++)
			{
				var mCell = new mCell();
				mCell.BackColor = Color.Transparent;
				wl.Add(mCell);
				Controls.Add(mCell);
			}
		}

		private void RedrawX()
		{
            if (Dalratra.Classes.Functions.NoText(_Dt)) return;
			var cc = 0;
			for (; cc < list.Count; cc++)
			{
				// The headers start from StartDate's own weekday, so a Wednesday start puts
				// Wednesday in the first column.
				list[cc].SetText(_Dt.AddDays(cc).DayOfWeek.ToString());
			}
			for (cc = 0; cc < wl.Count; cc++)
			{
				wl[cc].Value = _Dt.AddDays(cc);
			}
		}
		#endregion
	}
}
