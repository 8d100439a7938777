/*
 * Shows up to sixteen custom color swatches in a 2-by-8 grid, outlines the cell under the mouse
 * and sets Value to the clicked swatch. ResetColors loads the list from ARGB integers. Every
 * redraw goes through DODRA, either from Paint or from CXGRAF, which clears the control first.
 * Setting Value raises ValueChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Dalratra.Controls.DalratraControls.KnownColorSelectorClasses
{
	/// <summary>
	/// Displays a control with a user editable panel of custom swaches displayed in the KnownColorSelector.
	/// </summary>
	public class CustomColors : Control
	{
		/// <summary>
		/// Swatches in reading order, index = c*8 + r; entries past the sixteenth are never drawn.
		/// </summary>
		private List<Color> FtCs =new List<Color>();
		public event EventHandler ValueChanged;
        private Color _value = Color.Empty;
        /// <summary>
        /// Cell last outlined on hover, -1 until the first move.
        /// </summary>
        private int _VRI = -1;
        private int _VCI = -1;


		public CustomColors() 
		{
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.Paint += new PaintEventHandler(CustomColors_Paint);
			this.MouseClick += new MouseEventHandler(C_MouseClick);
			this.MouseMove += new MouseEventHandler(C_MouseMove);
			this.MouseLeave += new EventHandler(F_FormDeactivate);
			// This empty handler keeps ValueChanged non-null, so the Value setter can invoke it
			// with no other subscriber.
			this.ValueChanged += new EventHandler(C_ValueChanged);
		}

		private void C_ValueChanged(object c,EventArgs e) 
		{
        }

        public Color Value
        {
            get { return _value; }
            set
            {
                _value = value;
                ValueChanged(this, null);

            }
        }
		
		private void C_MouseClick(object C,MouseEventArgs E)
		{
			// With a 160x40 client area, h=20 and v=20, so a click at (45,25) gives r=2, c=1 and
			// index 10; a cell with no stored color yields white.
			int v=(int)this.ClientRectangle.Height/2;
			int h=(int)this.ClientRectangle.Width/8;
			int r=0;
			int c=0;
			if(E.X>h)
				r=(int)((E.X-E.X%h)/h);
			if(E.Y>v)
				c=(int)((E.Y-E.Y%v)/v);
			if((c*8+r)<FtCs.Count)
				Value=FtCs[c*8+r];
			else
				Value=Color.White;
		}

		private void C_MouseMove(object C,MouseEventArgs E)
		{
			int v=(int)this.ClientRectangle.Height/2;
			int h=(int)this.ClientRectangle.Width/8;
			int r=0;
			int c=0;
			if(E.X>h)
				r=(int)((E.X-E.X%h)/h);
			if(E.Y>v)
				c=(int)((E.Y-E.Y%v)/v);
			if(c<2 && r<8)
			{
				// Repaint only when the pointer enters a different cell; CXGRAF wipes the old
				// outline before the new one is drawn.
				if(c!=this._VCI || r!=this._VRI)
				{
				CXGRAF();
				this._VCI=c;
				this._VRI=r;
				this.CreateGraphics().DrawRectangle(new Pen(new SolidBrush(Color.White),2),(h*r)+2,(v*c)+2,h-4,v-4);
				}
			}
		}

		private void F_FormDeactivate(object C,EventArgs E)
		{
			// Leaving the control redraws it with no outline.
			CXGRAF();
		}

		public void ResetColors(int[] Clrs)
		{
			this.FtCs.Clear();
			for(int i=0;i<Clrs.Length;i++)
			{
				Color tmpClr=Color.FromArgb(Clrs[i]);
				// Rebuilding from R, G and B drops the alpha byte, so each swatch is opaque.
				this.FtCs.Add(Color.FromArgb(tmpClr.R,tmpClr.G,tmpClr.B));
			}
			CXGRAF();
		}

		private void CXGRAF()
		{
			Graphics G=this.CreateGraphics();
			// ForeColor shows in the 2-pixel gaps between swatches.
			G.Clear(this.ForeColor);
			DODRA(G);
		}
		
		private void DODRA(Graphics G)
		{
			Color c=Color.White;
			
			int i=0;
			double sh=this.ClientRectangle.Height/2;
			double sv=this.ClientRectangle.Width/8;
			for(int r=0;r<2;r++)
				for(int n=0;n<8;n++)
				{
					if(i<FtCs.Count)
					c=FtCs[i];
					else
					c=Color.White;

                    // Empty and black entries, like slots past the list, are painted white.
                    if(c.IsEmpty  || c==Color.Black)
						c=Color.White;
					G.FillRectangle(new SolidBrush(c),(float)(n*sv)+2,(float)(r*sh)+2,(float)sv-4,(float)sh-4);
                    i++;
				}
		}

		private void CustomColors_Paint(object C,PaintEventArgs E)
		{
			DODRA(E.Graphics);
		}
	}
}
