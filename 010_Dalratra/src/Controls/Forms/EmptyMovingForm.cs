/*
 * Moves the window as the user drags on its surface. A press stores the grab point, and each move
 * shifts the form by the cursor's offset from that point. Releasing the button, leaving the form
 * or losing focus ends the drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;

namespace Dalratra.Controls.Forms
{
public class EmptyMovingForm : XtrForm
{
	bool isDragging;

	Point dragStart;

	/// <summary>
	/// Blocks a nested move while Top and Left are being set.
	/// </summary>
	bool isMoving;

	protected override void OnMouseDown(MouseEventArgs e)
	{
		isDragging = true;
		// The grab point is in client coordinates, so it stays under the cursor as the form
		// follows.
		dragStart = new Point(e.X, e.Y);
		base.OnMouseDown(e);
	}

	protected override void OnMouseLeave(EventArgs e)
	{
		isDragging = false;
		base.OnMouseLeave(e);
	}

	protected override void OnMouseMove(MouseEventArgs e)
	{
		if (isDragging && isMoving == false)
		{
			isMoving = true;
			Top = Top + (e.Y - dragStart.Y);
			if (RightToLeft == RightToLeft.Yes) Left = Left - (e.X - dragStart.X);
			else Left = Left + (e.X - dragStart.X);
			isMoving = false;
		}
		base.OnMouseMove(e);
	}

	protected override void OnMouseUp(MouseEventArgs e)
	{
		isDragging = false;
		base.OnMouseUp(e);
	}

	protected override void OnLostFocus(EventArgs e)
	{
		isDragging = false;
		base.OnLostFocus(e);
	}
	

	public void ShowMe()
	{
		base.ShowMe();
	}
    public EmptyMovingForm()
    {
        isDragging = false;
		dragStart = new Point();
		isMoving = false;
    }
}
}
