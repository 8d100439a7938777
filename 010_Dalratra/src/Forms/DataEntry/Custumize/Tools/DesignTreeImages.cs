/*
 * Keeps a transparent control that draws a framed outline and can hold a list of other controls.
 * The frame comes from the base class's PainControl event, which hands DrawFrame a Graphics and a
 * rectangle. The list in InternalControls is filled by the AddControls overloads and by
 * AddControl.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.Design;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public class DesignTreeImages : Dalratra.Controls.Customize.TranspCtrl
	{
		private Boolean isSelected = false;
		public List<Control> InternalControls;
		private Pen framePen = null;


		public Boolean Selected
		{
			get {return isSelected;} set {isSelected = value;}
		}
		public void AddControls(Control FromCr)
		{
			if (FromCr != null)
				AddControls(FromCr.Controls);
			else
				InternalControls = null;
		}

		/// <summary>
		/// An empty collection leaves InternalControls null rather than empty, so readers must
		/// check for null. A non-empty one replaces the old contents: five stored controls become
		/// three if three are passed.
		/// </summary>
		public void AddControls(Control.ControlCollection FromCr)
		{
			if (FromCr.Count > 0)
			{
				if (InternalControls == null)
					InternalControls = new List<Control>();
				InternalControls.Clear();
				foreach (Control c in FromCr)
					InternalControls.Add(c);
			}
			else
				InternalControls = null;
		}

		/// <summary>
		/// Appends to the current list without clearing it, unlike AddControls.
		/// </summary>
		public void AddControl(Control Cr)
		{
			if (InternalControls == null)
				InternalControls = new List<Control>();

			InternalControls.Add(Cr);
		}




		public DesignTreeImages() : base()
		{
			isSelected = false;
			PainControl += new Dalratra.Controls.Customize.PainControlEventHandler(DrawFrame);
		}

		private void DrawFrame(Graphics c, Rectangle e)
		{
			c.DrawRectangle(FramePen, e);
		}

		/// <summary>
		/// Builds the SteelBlue pen, four wide, when Functions.NoText returns true for the cached
		/// field, and reuses it otherwise.
		/// </summary>
		private Pen FramePen
		{
			get
			{
				if (Dalratra.Classes.Functions.NoText(framePen))
				{
					framePen = new Pen(Color.SteelBlue);
					framePen.Width = 4;
				}
				return framePen;
			}
		}
	}
}
