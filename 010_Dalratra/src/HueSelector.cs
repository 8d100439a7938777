/*
 * A 12-by-12 grid control of colours, filled from the public static Color-typed properties of the
 * Color type that pass a comparison, sorted by an integer key. Cell size is recomputed from the
 * control's size on every paint, move and click. Moving the mouse outlines the cell under the
 * pointer, and clicking a filled cell sets Value, which raises valueChanged. The constructor wires
 * the events and must call LoadColors last, since that also hooks clicks and the value handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

internal class HueSelector : Control
{
	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddValueChanged(EventHandler c)
	{
		this.valueChanged = (EventHandler)DelegateOps.Combine(this.valueChanged, c, DelegateOps.CombineDelegate);
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveValueChanged(EventHandler c)
	{
		this.valueChanged = (EventHandler)DelegateOps.Combine(this.valueChanged, c, DelegateOps.RemoveDelegate);
	}

	/// <summary>
	/// Loads the palette, sorts it and then wires the click and value-changed handlers.
	/// </summary>
	private void LoadColors()
	{
		PropertyInfo[] array = InvoiceLayout.Invoke(ScoreBoard2.Call(typeof(Color).TypeHandle, ScoreBoard2.GetTypeFromHandle), BindingFlags.Static | BindingFlags.Public, InvoiceLayout.GetProperties);
		foreach (PropertyInfo propertyInfo in array)
		{
			bool flag2 = SlotHolder35.Invoke(propertyInfo, SlotHolder35.Slot3) == ScoreBoard2.Call(typeof(Color).TypeHandle, ScoreBoard2.GetTypeFromHandle);
			if (flag2)
			{
				// A property is kept only if its value passes the comparison against the colour
				// from ColorResolver.
				bool flag3 = InstanceHolder75.Compare((Color)StateHolder20.Invoke(propertyInfo, null, null, StateHolder20.GetValue), ColorResolver.Invoke(ColorResolver.uh5GPQnj0a), InstanceHolder75.Slot01);
				if (flag3)
				{
					this.colors.Add((Color)StateHolder20.Invoke(propertyInfo, null, null, StateHolder20.GetValue));
				}
			}
		}
		// Exchange sort, ascending by the integer key of each colour, so cell order follows that
		// key.
		for (int i = 0; i < this.colors.Count; i++)
		{
			for (int j = i + 1; j < this.colors.Count; j++)
			{
				Color first = this.colors[i];
				int firstKey = GammaStateHolder.Invoke(ref first, GammaStateHolder.ToArgb);
				Color second = this.colors[j];
				bool flag4 = firstKey > GammaStateHolder.Invoke(ref second, GammaStateHolder.ToArgb);
				if (flag4)
				{
					Color temp = this.colors[i];
					this.colors[i] = this.colors[j];
					this.colors[j] = temp;
				}
			}
		}
		StreamHolder.Invoke(this, new MouseEventHandler(this.HandleMouseClick), StreamHolder.MouseClick);
		this.valueChanged = (EventHandler)DelegateOps.Combine(this.valueChanged, new EventHandler(this.HandleValueChanged), DelegateOps.CombineDelegate);
	}

	public Color Value
	{
		get
		{
			return this.value;
		}
		set
		{
			this.value = value;
			// Raises valueChanged with null event arguments on every set, even when the colour is
			// unchanged.
			this.valueChanged(this, null);
		}
	}

	private void HandleMouseClick(object c, MouseEventArgs e)
	{
		double num = ProductCategories.Compare(this, ProductCategories.Frozen);
		double num2 = ProductCategories.Compare(this, ProductCategories.Width);
		// Cells are the size divided by 12 and truncated, so any leftover pixels at the far edge
		// belong to no cell.
		double num3 = (double)(int)(num2 / 12.0);
		double num4 = (double)(int)(num / 12.0);
		int num5 = 0;
		int num6 = 0;
		bool flag = GatewayHolder.Invoke(e, GatewayHolder.X) > num3;
		if (flag)
		{
			// Floor of X over the cell width, computed as (X - X % w) / w; with w = 20 and X = 45
			// this gives (45 - 5) / 20 = 2. Positions up to one cell width stay at column 0.
			num5 = (int)((GatewayHolder.Invoke(e, GatewayHolder.X) - GatewayHolder.Invoke(e, GatewayHolder.X) % num3) / num3);
		}
		bool flag2 = GatewayHolder.Invoke(e, GatewayHolder.Y) > num4;
		if (flag2)
		{
			num6 = (int)((GatewayHolder.Invoke(e, GatewayHolder.Y) - GatewayHolder.Invoke(e, GatewayHolder.Y) % num4) / num4);
		}
		// The index is row-major, 12 * row + column; cells past the end of the palette are
		// ignored.
		bool flag3 = num6 < 12 && num5 < 12 && 12 * num6 + num5 < this.colors.Count;
		if (flag3)
		{
			this.Value = this.colors[12 * num6 + num5];
		}
	}

	private void HandleValueChanged(object c, EventArgs e)
	{
	}

	public HueSelector()
	{
		this.colors = new List<Color>();
		this.value = Color.Empty;
		// Starting at -1 means the first move over any cell counts as a change and draws a
		// highlight.
		this.hoverRow = -1;
		this.hoverColumn = -1;
		MenuBuilder.Invoke(this, new PaintEventHandler(this.HandlePaint), MenuBuilder.Paint);
		SlotHolderAM.Invoke(this, new EventHandler(this.HandleReset), SlotHolderAM.Slot06);
		StreamHolder.Invoke(this, new MouseEventHandler(this.HandleMouseMove), StreamHolder.MouseMove);
		ControlStyleSetter.Invoke(this, ControlStyles.UserPaint | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true, ControlStyleSetter.SetStyle);
		this.LoadColors();
	}

	private void HandleMouseMove(object c, MouseEventArgs e)
	{
		double num = ProductCategories.Compare(this, ProductCategories.Frozen);
		double num2 = ProductCategories.Compare(this, ProductCategories.Width);
		double num3 = (double)(int)(num2 / 12.0);
		double num4 = (double)(int)(num / 12.0);
		int num5 = 0;
		int num6 = 0;
		bool flag = GatewayHolder.Invoke(e, GatewayHolder.X) > num3;
		if (flag)
		{
			num5 = (int)((GatewayHolder.Invoke(e, GatewayHolder.X) - GatewayHolder.Invoke(e, GatewayHolder.X) % num3) / num3);
		}
		bool flag2 = GatewayHolder.Invoke(e, GatewayHolder.Y) > num4;
		if (flag2)
		{
			num6 = (int)((GatewayHolder.Invoke(e, GatewayHolder.Y) - GatewayHolder.Invoke(e, GatewayHolder.Y) % num4) / num4);
		}
		bool flag3 = num6 >= 12 || num5 >= 12;
		if (!flag3)
		{
			// Skips row 11 from column 8 on, and redraws only when the pointer enters a different
			// cell.
			bool flag4 = !(num6 > 10 && num5 > 7) && (num6 != this.hoverRow || num5 != this.hoverColumn);
			if (flag4)
			{
				// Refilling the cells paints over the previous outline before the new one is
				// drawn.
				this.RepaintCells();
				this.hoverRow = num6;
				this.hoverColumn = num5;
				// A 2-pixel outline inset 2 pixels from the cell edges, inside the 1-pixel gap
				// left by DrawColors.
				PrintQueue.Invoke(EtaFourStateHolder.Invoke(this, EtaFourStateHolder.PmbtMetpW0), new Pen(new SolidBrush(ThemeSlotRegistry.Invoke(ThemeSlotRegistry.h3DoC3Utin)), 2f), (float)(num3 * (double)num5) + 2f, (float)(num4 * (double)num6) + 2f, (float)num3 - 4f, (float)num4 - 4f, PrintQueue.DrawRectangle);
			}
		}
	}

	private void HandleReset(object c, EventArgs e)
	{
		this.Redraw();
	}

	private void DrawColors(Graphics c)
	{
		double num = ProductCategories.Compare(this, ProductCategories.Frozen);
		double num2 = ProductCategories.Compare(this, ProductCategories.Width);
		int num3 = (int)(num2 / 12.0);
		int num4 = (int)(num / 12.0);
		int num5 = 0;
		// Fills row by row; once the palette runs out, each remaining row's inner loop breaks at
		// once.
		for (int i = 0; i < 12; i++)
		{
			for (int j = 0; j < 12; j++)
			{
				bool flag = num5 >= this.colors.Count;
				if (flag)
				{
					break;
				}
				// Each fill is inset by 1 pixel on every side, leaving a 2-pixel gap between
				// neighbouring cells.
				BrushRectangleFiller.Invoke(c, new SolidBrush(this.colors[num5]), num3 * j + 1, num4 * i + 1, num3 - 2, num4 - 2, BrushRectangleFiller.FillRectangle);
				num5++;
			}
		}
	}

	private void Redraw()
	{
		Graphics graphics = EtaFourStateHolder.Invoke(this, EtaFourStateHolder.PmbtMetpW0);
		SlotHolderAC.Invoke(graphics, SlotHolder40.Invoke(this, SlotHolder40.Slot4), SlotHolderAC.Slot20);
		this.DrawColors(graphics);
	}

	private void RepaintCells()
	{
		this.DrawColors(EtaFourStateHolder.Invoke(this, EtaFourStateHolder.PmbtMetpW0));
	}

	private void HandlePaint(object c, PaintEventArgs e)
	{
		this.DrawColors(EtaFourStateHolder.Invoke(e, EtaFourStateHolder.Instance01));
	}

	private EventHandler valueChanged;

	private List<Color> colors;

	private Color value;

	/// <summary>
	/// Row and column of the outlined cell, remembered so a highlight is drawn only when the
	/// pointer changes cell.
	/// </summary>
	private int hoverRow;

	private int hoverColumn;
}
